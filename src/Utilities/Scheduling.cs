/*
 * Uses the current-thread scheduler as the main scheduler, so scheduled work runs on the calling
 * thread.
 */
using System.Reactive.Concurrency;

namespace DeepL.Utilities.Scheduling
{
    public interface IHaveMainScheduler
    {
        IScheduler MainScheduler { get; }
    }

    class HaveMainScheduler : IHaveMainScheduler
    {
        public IScheduler MainScheduler => CurrentThreadScheduler.Instance;
    }
}
