// A namespace that some files import but take no type from.
namespace H.Games.JetpackJump.Managers { }
