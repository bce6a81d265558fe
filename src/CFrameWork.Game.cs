/*
 * A game-scene frame whose lifecycle overrides all do nothing. Create and AfterLoad return true,
 * so the frame reports success without setting anything up.
 */
using UnityEngine;

class CFrameGame : IFrameBase
{
    public override void Initialize()
    {
    }

    public override bool AfterLoad()
    {
        return true;
    }

    public override void FadeInEnd()
    {
    }
    public override void Update()
    {
    }
    public override void Render()
    {
    }

    public override void Release()
    {
    }

    public override bool Create()
    {
        return true;
    }
    public override void Destroy()
    {
    }
    public override void LanguageSetting()
    {
    }
}
