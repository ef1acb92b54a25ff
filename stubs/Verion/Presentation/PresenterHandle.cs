// Stand-in for Verion (Verion.Presentation.View: PresenterHandle, PresentationExecutionContext).
namespace Verion.Presentation.View
{
    public interface PresenterHandle
    {
        string Title { get; }
    }

    // Opaque context handed from the navigation to each presenter's run.
    public class PresentationExecutionContext
    {
    }
}
