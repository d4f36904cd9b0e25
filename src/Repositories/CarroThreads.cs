namespace CarroDeLaCompra.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Runs repository saves off the UI thread, one at a time and in the order given, because each
    /// save rewrites its whole file.
    /// </summary>
    public static class CarroThreads
    {
        private static readonly object sync = new object();
        private static readonly Queue<ThreadStart> pending = new Queue<ThreadStart>();
        private static bool running;

        public static void SetThread(ThreadStart save)
        {
            lock (sync)
            {
                pending.Enqueue(save);
                if (!running)
                {
                    running = true;
                    new Thread(Run) { IsBackground = true }.Start();
                }
            }
        }

        /// <summary>
        /// Blocks until every save already handed over has finished.
        /// </summary>
        public static void WaitToEnd()
        {
            lock (sync)
            {
                while (running)
                    Monitor.Wait(sync);
            }
        }

        private static void Run()
        {
            while (true)
            {
                ThreadStart save;
                lock (sync)
                {
                    if (pending.Count == 0)
                    {
                        running = false;
                        Monitor.PulseAll(sync);
                        return;
                    }
                    save = pending.Dequeue();
                }
                try
                {
                    save();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
