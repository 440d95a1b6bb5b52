// Stand-in for the DOTween plug-in: DG.Tweening is imported by src/ and never called, so the
// namespace is declared empty.
namespace DG.Tweening
{
}
