// Stand-in for Verion (Verion.Void): the "no value" type of presenters that take or return nothing.
namespace Verion
{
    public sealed class Void
    {
        public static readonly Void Value = new Void();

        private Void()
        {
        }
    }
}
