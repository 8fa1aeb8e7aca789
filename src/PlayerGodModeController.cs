/*
 * God mode is on when DevCustomActions reports it or the static flag is set.
 */
using H.Games.JetpackJump.Gameconfig;
using UnityEngine;

public class PlayerGodModeController : MonoBehaviour
{

    private static bool isGodMode = false;

    public static bool IsGodMode()
    {
        return DevCustomActions.IsGodMode() || isGodMode;
    }
}
