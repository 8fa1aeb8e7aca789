/*
 * Button view for opening the challenges window; its behaviour lives in its mediator.
 */
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View {
    public class ChallengesButton : HButton { }
}
