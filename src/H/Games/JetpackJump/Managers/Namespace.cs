// A namespace that files of the first commit import but take no type from.
namespace H.Games.JetpackJump.Managers { }
