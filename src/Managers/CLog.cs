using UnityEngine;

/// <summary>
/// The game's log. LogA to LogD and the packet log are written only when the build setting turns
/// logging on (m_LogWrite); the error logs are always written.
/// </summary>
public class CLog
{
	public static bool m_LogWrite = false;

	public static void LogA(string message_)
	{
		if (m_LogWrite) Debug.Log(message_);
	}

	public static void LogB(string message_)
	{
		if (m_LogWrite) Debug.Log(message_);
	}

	public static void LogC(string message_)
	{
		if (m_LogWrite) Debug.Log(message_);
	}

	public static void LogD(string message_)
	{
		if (m_LogWrite) Debug.Log(message_);
	}

	public static void LogServerPacket(string message_)
	{
		if (m_LogWrite) Debug.Log(message_);
	}

	public static void LogError(string message_)
	{
		Debug.LogError(message_);
	}

	public static void LogErrA(string message_)
	{
		Debug.LogError(message_);
	}

	public static void LogErrB(string message_)
	{
		Debug.LogError(message_);
	}

	public static void LogErrC(string message_)
	{
		Debug.LogError(message_);
	}
}
