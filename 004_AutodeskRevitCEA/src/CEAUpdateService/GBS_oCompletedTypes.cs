/*
 * These types carry the results of three asynchronous service calls. When a call ends, its results
 * array, any error, the cancel flag and the caller's state object go into one of these
 * event-argument objects, which is passed to the matching handler. Each Result property first
 * checks for failure or cancellation, then casts one slot of the array.
 */
#pragma warning disable 1591

namespace Autodesk.Revit.CEA.CEAUpdateService {
    
    
    public delegate void GBS_oCreateProjectCompletedEventHandler(object sender, GBS_oCreateProjectCompletedEventArgs e);
    
    public partial class GBS_oCreateProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The raw reply values, in reply order. They are read only after the base class confirms
        /// the call succeeded.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create these objects.
        /// </summary>
        internal GBS_oCreateProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                // This throws when the call failed or was cancelled, so results is never indexed
                // in those cases.
                this.RaiseExceptionIfNecessary();
                // This reads slot 1, not slot 0, and casts it to int.
                return ((int)(this.results[1]));
            }
        }
    }
    
    public delegate void GBS_oListRunsCompletedEventHandler(object sender, GBS_oListRunsCompletedEventArgs e);
    
    public partial class GBS_oListRunsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oListRunsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void GBS_oNewRunCompletedEventHandler(object sender, GBS_oNewRunCompletedEventArgs e);
    
    public partial class GBS_oNewRunCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oNewRunCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
