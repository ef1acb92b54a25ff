// Stand-in for Verion (Verion.TaskExtensions): await a task and continue on the UI context.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Verion
{
    public static class TaskExtensions
    {
        public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> task) => task.ConfigureAwait(true);
    }
}
