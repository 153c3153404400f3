// A stand-in for the DOTween plug-in, not the plug-in: the scripts import its namespace and use
// none of its types, so the namespace alone is declared.
namespace DG.Tweening
{
}
