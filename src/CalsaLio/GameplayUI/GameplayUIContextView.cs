/*
 * Scene component typed to GameplayUIContext; it adds no members of its own.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI
{
	public class GameplayUIContextView : HContextView<GameplayUIContext>
	{
	}
}
