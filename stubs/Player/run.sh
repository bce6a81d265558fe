#!/usr/bin/env bash
# The start command: builds the game, starts the stand-in game server on loopback, then the host (stubs/Player)
# with its options (see stubs/Player/Program.cs); stops the server when the host ends.
set -euo pipefail
cd "$(dirname "$0")/../.."
port="${GAME_SERVER_PORT:-7700}"
web_port="${GAME_WEB_PORT:-7701}"
# The game's web calls (country lookup, asset server) go to the stand-in server's web port.
export GAME_WEB_HOST="127.0.0.1:$web_port"
export GAME_PREFS_DIR="${GAME_PREFS_DIR:-$(mktemp -d)}"
# The project's assets that ship with the code: the data tables (data/Resources) and the view values (data/Views.txt).
export GAME_ASSETS_DIR="${GAME_ASSETS_DIR:-$PWD/data}"
dotnet build stubs/GameServer/GameServer.csproj -nologo -v q
dotnet build stubs/Player/Player.csproj -nologo -v q
dotnet run --no-build --project stubs/GameServer -- --port "$port" --web-port "$web_port" &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
dotnet run --no-build --project stubs/Player -- --port "$port" "$@"
