// Stand-in for DG.Tweening (DOTween): the game only imports the namespace and calls nothing in it.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
