// Stand-in for the phone framework's BackgroundWorker (InUse, generic event handlers), handing the
// work on to the desktop framework's own worker. It is compiled into the program, so it wins over
// System.dll's type of the same name (warning CS0436).
extern alias sys;

namespace System.ComponentModel
{
    public class BackgroundWorker : Component
    {
        private readonly sys::System.ComponentModel.BackgroundWorker worker = new sys::System.ComponentModel.BackgroundWorker();

        public BackgroundWorker()
        {
            worker.DoWork += (sender, e) => { if (DoWork != null) DoWork(this, e); };
            worker.RunWorkerCompleted += (sender, e) => { if (RunWorkerCompleted != null) RunWorkerCompleted(this, e); };
        }

        public event EventHandler<DoWorkEventArgs> DoWork;
        public event EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompleted;

        public bool InUse
        {
            get { return worker.IsBusy; }
        }

        public bool WorkerSupportsCancellation
        {
            get { return worker.WorkerSupportsCancellation; }
            set { worker.WorkerSupportsCancellation = value; }
        }

        public bool CancellationPending
        {
            get { return worker.CancellationPending; }
        }

        public void RunWorkerAsync(object argument)
        {
            worker.RunWorkerAsync(argument);
        }

        public void CancelAsync()
        {
            worker.CancelAsync();
        }
    }
}
