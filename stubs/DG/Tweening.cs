// Stand-in for the DG.Tweening tweening library: the scripts import it and use none of its members.
namespace DG.Tweening { }
