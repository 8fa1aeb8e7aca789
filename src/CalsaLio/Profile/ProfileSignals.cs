/*
 * Payload-free signals for a changed nickname and a changed avatar.
 */
using CalsaLio.Strange;

namespace CalsaLio.Profile
{
    public class NicknameChangedSignal : HSignal { }

    public class AvatarChangedSignal : HSignal { }
}
