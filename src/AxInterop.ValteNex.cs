/*
 * Wraps a COM control in a Windows Forms host and turns its COM callbacks into ordinary .NET
 * events. When the hosted control is created, AxAMCCtrl connects an AxAMCCtrlEventMulticaster
 * instance to the control's event interface. Each callback the control makes lands on a
 * multicaster method. That method copies the arguments into a small event-argument object and
 * calls the matching internal Raise method on the host, which invokes whatever handlers are
 * subscribed. The delegate types at the end define the (sender, args) shape that every one of
 * these events uses.
 */
namespace AxValteNex {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    /// <summary>
    /// Host control that owns the connection to the COM control's events and republishes each
    /// callback as a public event. Code that uses it subscribes to these events; it never talks to
    /// the sink directly.
    /// </summary>
    public class AxAMCCtrl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Sink object registered with the COM control; it holds a back-reference to this host so
        /// callbacks can be routed to the public events. It is created fresh in CreateSink.
        /// </summary>
        private AxAMCCtrlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle from CreateSink that DetachSink uses to unregister the sink. It stays
        /// null if CreateSink never ran or failed before the assignment.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The string is the class identifier that AxHost uses to create the underlying COM object
        /// when this control's handle is created. Changing it makes the host load a different
        /// control or fail to load.
        /// </summary>
        public AxAMCCtrl() : 
                base("c05a5f2f-1cd2-4f54-942b-5beb03e6051e") {
        }
        
        public event _IAMCCtrlEvents_OnLiveInfoEventHandler OnLiveInfo;
        
        public event _IAMCCtrlEvents_OnDownloadInfoEventHandler OnDownloadInfo;
        
        public event _IAMCCtrlEvents_OnPlaybackInfoEventHandler OnPlaybackInfo;
        
        /// <summary>
        /// Control already has a protected OnMouseMove method, so this event uses new to hide it.
        /// Inside this class and any subclass, OnMouseMove names this event, and the inherited
        /// Control method can only be reached through base.
        /// </summary>
        public new event _IAMCCtrlEvents_OnMouseMoveEventHandler OnMouseMove;
        
        public event _IAMCCtrlEvents_OnLButtonDownEventHandler OnLButtonDown;
        
        public event _IAMCCtrlEvents_OnLButtonDblClkEventHandler OnLButtonDblClk;
        
        public event _IAMCCtrlEvents_OnLButtonUpEventHandler OnLButtonUp;
        
        public event _IAMCCtrlEvents_OnOcxReadyEventHandler OnOcxReady;
        
        public event _IAMCCtrlEvents_OnEventInfoEventHandler OnEventInfo;
        
        public event _IAMCCtrlEvents_OnDevEventInfoEventHandler OnDevEventInfo;
        
        public event _IAMCCtrlEvents_OnRButtonDownEventHandler OnRButtonDown;
        
        public event _IAMCCtrlEvents_OnRButtonDblClkEventHandler OnRButtonDblClk;
        
        public event _IAMCCtrlEvents_OnRButtonUpEventHandler OnRButtonUp;
        
        /// <summary>
        /// Same hiding as OnMouseMove: this event shadows Control's OnMouseHover method. It carries
        /// this control's own callback data, not a standard EventArgs.
        /// </summary>
        public new event _IAMCCtrlEvents_OnMouseHoverEventHandler OnMouseHover;
        
        /// <summary>
        /// AxHost calls this once the COM object exists, and the sink is built here because GetOcx
        /// has nothing to return before then. Any exception while connecting is caught and dropped.
        /// The control still loads, but none of the public events will ever fire.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxAMCCtrlEventMulticaster(this);
                // ConnectionPointCookie finds the control's connection point for the given event
                // interface and registers the multicaster there. The multicaster must implement
                // that interface, or the connection fails.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(ValteNex._IAMCCtrlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Unregisters the sink so the COM object stops calling into this host. If CreateSink
        /// failed, cookie is null and the resulting exception is swallowed as well, so detaching
        /// never throws.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Every Raise method follows this pattern: with no subscribers the call does nothing,
        /// otherwise each handler runs in turn with the same argument object. A handler that
        /// changes a field of e is therefore seen by the handlers after it.
        /// </summary>
        internal void RaiseOnOnLiveInfo(object sender, _IAMCCtrlEvents_OnLiveInfoEvent e) {
            if ((this.OnLiveInfo != null)) {
                this.OnLiveInfo(sender, e);
            }
        }
        
        internal void RaiseOnOnDownloadInfo(object sender, _IAMCCtrlEvents_OnDownloadInfoEvent e) {
            if ((this.OnDownloadInfo != null)) {
                this.OnDownloadInfo(sender, e);
            }
        }
        
        internal void RaiseOnOnPlaybackInfo(object sender, _IAMCCtrlEvents_OnPlaybackInfoEvent e) {
            if ((this.OnPlaybackInfo != null)) {
                this.OnPlaybackInfo(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseMove(object sender, _IAMCCtrlEvents_OnMouseMoveEvent e) {
            if ((this.OnMouseMove != null)) {
                this.OnMouseMove(sender, e);
            }
        }
        
        internal void RaiseOnOnLButtonDown(object sender, _IAMCCtrlEvents_OnLButtonDownEvent e) {
            if ((this.OnLButtonDown != null)) {
                this.OnLButtonDown(sender, e);
            }
        }
        
        internal void RaiseOnOnLButtonDblClk(object sender, _IAMCCtrlEvents_OnLButtonDblClkEvent e) {
            if ((this.OnLButtonDblClk != null)) {
                this.OnLButtonDblClk(sender, e);
            }
        }
        
        internal void RaiseOnOnLButtonUp(object sender, _IAMCCtrlEvents_OnLButtonUpEvent e) {
            if ((this.OnLButtonUp != null)) {
                this.OnLButtonUp(sender, e);
            }
        }
        
        internal void RaiseOnOnOcxReady(object sender, _IAMCCtrlEvents_OnOcxReadyEvent e) {
            if ((this.OnOcxReady != null)) {
                this.OnOcxReady(sender, e);
            }
        }
        
        internal void RaiseOnOnEventInfo(object sender, _IAMCCtrlEvents_OnEventInfoEvent e) {
            if ((this.OnEventInfo != null)) {
                this.OnEventInfo(sender, e);
            }
        }
        
        internal void RaiseOnOnDevEventInfo(object sender, _IAMCCtrlEvents_OnDevEventInfoEvent e) {
            if ((this.OnDevEventInfo != null)) {
                this.OnDevEventInfo(sender, e);
            }
        }
        
        internal void RaiseOnOnRButtonDown(object sender, _IAMCCtrlEvents_OnRButtonDownEvent e) {
            if ((this.OnRButtonDown != null)) {
                this.OnRButtonDown(sender, e);
            }
        }
        
        internal void RaiseOnOnRButtonDblClk(object sender, _IAMCCtrlEvents_OnRButtonDblClkEvent e) {
            if ((this.OnRButtonDblClk != null)) {
                this.OnRButtonDblClk(sender, e);
            }
        }
        
        internal void RaiseOnOnRButtonUp(object sender, _IAMCCtrlEvents_OnRButtonUpEvent e) {
            if ((this.OnRButtonUp != null)) {
                this.OnRButtonUp(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseHover(object sender, _IAMCCtrlEvents_OnMouseHoverEvent e) {
            if ((this.OnMouseHover != null)) {
                this.OnMouseHover(sender, e);
            }
        }
    }
    
    /// <summary>
    /// All the event-argument classes are plain holders whose public fields are copied unchanged
    /// from the COM callback's parameters. A new instance is created for each callback and is not
    /// reused.
    /// </summary>
    public class _IAMCCtrlEvents_OnLiveInfoEvent {
        
        public int uid;

        public string info;

        public _IAMCCtrlEvents_OnLiveInfoEvent(int uid, string info) {
            this.uid = uid;
            this.info = info;
        }
    }
    
    public class _IAMCCtrlEvents_OnDownloadInfoEvent {
        
        public string info;

        public _IAMCCtrlEvents_OnDownloadInfoEvent(string info) {
            this.info = info;
        }
    }
    
    public class _IAMCCtrlEvents_OnPlaybackInfoEvent {
        
        public int uid;

        public string info;

        public _IAMCCtrlEvents_OnPlaybackInfoEvent(int uid, string info) {
            this.uid = uid;
            this.info = info;
        }
    }
    
    /// <summary>
    /// The mouse-related argument classes share the same three fields in the same order as the
    /// callback parameters. Only the hover class adds a fourth field.
    /// </summary>
    public class _IAMCCtrlEvents_OnMouseMoveEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;

        public _IAMCCtrlEvents_OnMouseMoveEvent(int nButton, int fx, int fy) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
        }
    }
    
    public class _IAMCCtrlEvents_OnLButtonDownEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;

        public _IAMCCtrlEvents_OnLButtonDownEvent(int nButton, int fx, int fy) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
        }
    }
    
    public class _IAMCCtrlEvents_OnLButtonDblClkEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;

        public _IAMCCtrlEvents_OnLButtonDblClkEvent(int nButton, int fx, int fy) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
        }
    }
    
    public class _IAMCCtrlEvents_OnLButtonUpEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;

        public _IAMCCtrlEvents_OnLButtonUpEvent(int nButton, int fx, int fy) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
        }
    }
    
    /// <summary>
    /// Carries the single status value that the control passes with its ready callback. This class
    /// does not interpret the value.
    /// </summary>
    public class _IAMCCtrlEvents_OnOcxReadyEvent {
        
        public int status;

        public _IAMCCtrlEvents_OnOcxReadyEvent(int status) {
            this.status = status;
        }
    }
    
    public class _IAMCCtrlEvents_OnEventInfoEvent {
        
        public int uid;

        public string info;

        public _IAMCCtrlEvents_OnEventInfoEvent(int uid, string info) {
            this.uid = uid;
            this.info = info;
        }
    }
    
    public class _IAMCCtrlEvents_OnDevEventInfoEvent {
        
        public int uid;

        public string info;

        public _IAMCCtrlEvents_OnDevEventInfoEvent(int uid, string info) {
            this.uid = uid;
            this.info = info;
        }
    }
    
    public class _IAMCCtrlEvents_OnRButtonDownEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;

        public _IAMCCtrlEvents_OnRButtonDownEvent(int nButton, int fx, int fy) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
        }
    }
    
    public class _IAMCCtrlEvents_OnRButtonDblClkEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;

        public _IAMCCtrlEvents_OnRButtonDblClkEvent(int nButton, int fx, int fy) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
        }
    }
    
    public class _IAMCCtrlEvents_OnRButtonUpEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;

        public _IAMCCtrlEvents_OnRButtonUpEvent(int nButton, int fx, int fy) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
        }
    }
    
    /// <summary>
    /// Differs from the other mouse argument classes only by nHoverCH, which is passed straight
    /// through from the fourth callback parameter.
    /// </summary>
    public class _IAMCCtrlEvents_OnMouseHoverEvent {
        
        public int nButton;
        
        public int fx;
        
        public int fy;
        
        public int nHoverCH;

        public _IAMCCtrlEvents_OnMouseHoverEvent(int nButton, int fx, int fy, int nHoverCH) {
            this.nButton = nButton;
            this.fx = fx;
            this.fy = fy;
            this.nHoverCH = nHoverCH;
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface. COM callers
    /// then see this object only through the event interface it implements, which is what the
    /// connection point queries for.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxAMCCtrlEventMulticaster : ValteNex._IAMCCtrlEvents {

        /// <summary>
        /// Host whose Raise methods receive every callback. It is set once in the constructor and
        /// never changes, so one multicaster serves exactly one host.
        /// </summary>
        private AxAMCCtrl parent;

        public AxAMCCtrlEventMulticaster(AxAMCCtrl parent) {
            this.parent = parent;
        }

        /// <summary>
        /// Each sink method follows this pattern: it wraps the arguments, then raises on the parent
        /// with the parent as sender. Handlers therefore receive the AxAMCCtrl wrapper rather than
        /// the COM object. Because the methods are virtual, a subclass can intercept or filter a
        /// callback before it reaches the host.
        /// </summary>
        public virtual void OnLiveInfo(int uid, string info) {
            _IAMCCtrlEvents_OnLiveInfoEvent e = new _IAMCCtrlEvents_OnLiveInfoEvent(uid, info);
            parent.RaiseOnOnLiveInfo(parent, e);
        }

        public virtual void OnDownloadInfo(string info) {
            _IAMCCtrlEvents_OnDownloadInfoEvent e = new _IAMCCtrlEvents_OnDownloadInfoEvent(info);
            parent.RaiseOnOnDownloadInfo(parent, e);
        }

        public virtual void OnPlaybackInfo(int uid, string info) {
            _IAMCCtrlEvents_OnPlaybackInfoEvent e = new _IAMCCtrlEvents_OnPlaybackInfoEvent(uid, info);
            parent.RaiseOnOnPlaybackInfo(parent, e);
        }

        public virtual void OnMouseMove(int nButton, int fx, int fy) {
            _IAMCCtrlEvents_OnMouseMoveEvent e = new _IAMCCtrlEvents_OnMouseMoveEvent(nButton, fx, fy);
            parent.RaiseOnOnMouseMove(parent, e);
        }

        public virtual void OnLButtonDown(int nButton, int fx, int fy) {
            _IAMCCtrlEvents_OnLButtonDownEvent e = new _IAMCCtrlEvents_OnLButtonDownEvent(nButton, fx, fy);
            parent.RaiseOnOnLButtonDown(parent, e);
        }

        public virtual void OnLButtonDblClk(int nButton, int fx, int fy) {
            _IAMCCtrlEvents_OnLButtonDblClkEvent e = new _IAMCCtrlEvents_OnLButtonDblClkEvent(nButton, fx, fy);
            parent.RaiseOnOnLButtonDblClk(parent, e);
        }

        public virtual void OnLButtonUp(int nButton, int fx, int fy) {
            _IAMCCtrlEvents_OnLButtonUpEvent e = new _IAMCCtrlEvents_OnLButtonUpEvent(nButton, fx, fy);
            parent.RaiseOnOnLButtonUp(parent, e);
        }

        /// <summary>
        /// The status value is forwarded without being checked, so handlers receive whatever value
        /// the control reports.
        /// </summary>
        public virtual void OnOcxReady(int status) {
            _IAMCCtrlEvents_OnOcxReadyEvent e = new _IAMCCtrlEvents_OnOcxReadyEvent(status);
            parent.RaiseOnOnOcxReady(parent, e);
        }

        public virtual void OnEventInfo(int uid, string info) {
            _IAMCCtrlEvents_OnEventInfoEvent e = new _IAMCCtrlEvents_OnEventInfoEvent(uid, info);
            parent.RaiseOnOnEventInfo(parent, e);
        }

        public virtual void OnDevEventInfo(int uid, string info) {
            _IAMCCtrlEvents_OnDevEventInfoEvent e = new _IAMCCtrlEvents_OnDevEventInfoEvent(uid, info);
            parent.RaiseOnOnDevEventInfo(parent, e);
        }

        public virtual void OnRButtonDown(int nButton, int fx, int fy) {
            _IAMCCtrlEvents_OnRButtonDownEvent e = new _IAMCCtrlEvents_OnRButtonDownEvent(nButton, fx, fy);
            parent.RaiseOnOnRButtonDown(parent, e);
        }

        public virtual void OnRButtonDblClk(int nButton, int fx, int fy) {
            _IAMCCtrlEvents_OnRButtonDblClkEvent e = new _IAMCCtrlEvents_OnRButtonDblClkEvent(nButton, fx, fy);
            parent.RaiseOnOnRButtonDblClk(parent, e);
        }

        public virtual void OnRButtonUp(int nButton, int fx, int fy) {
            _IAMCCtrlEvents_OnRButtonUpEvent e = new _IAMCCtrlEvents_OnRButtonUpEvent(nButton, fx, fy);
            parent.RaiseOnOnRButtonUp(parent, e);
        }

        /// <summary>
        /// The four parameters map one-to-one onto the hover argument class in the same order. If
        /// they are reordered here, nHoverCH and the other fields will hold the wrong values.
        /// </summary>
        public virtual void OnMouseHover(int nButton, int fx, int fy, int nHoverCH) {
            _IAMCCtrlEvents_OnMouseHoverEvent e = new _IAMCCtrlEvents_OnMouseHoverEvent(nButton, fx, fy, nHoverCH);
            parent.RaiseOnOnMouseHover(parent, e);
        }
    }
    
    /// <summary>
    /// Each delegate pairs the object sender with one of the argument classes above. Its name
    /// matches the event type declared on AxAMCCtrl, so changing a signature here also changes the
    /// handler signature that subscribers must use.
    /// </summary>
    public delegate void _IAMCCtrlEvents_OnDevEventInfoEventHandler(object sender, _IAMCCtrlEvents_OnDevEventInfoEvent e);
    
    public delegate void _IAMCCtrlEvents_OnDownloadInfoEventHandler(object sender, _IAMCCtrlEvents_OnDownloadInfoEvent e);
    
    public delegate void _IAMCCtrlEvents_OnEventInfoEventHandler(object sender, _IAMCCtrlEvents_OnEventInfoEvent e);
    
    public delegate void _IAMCCtrlEvents_OnLButtonDblClkEventHandler(object sender, _IAMCCtrlEvents_OnLButtonDblClkEvent e);
    
    public delegate void _IAMCCtrlEvents_OnLButtonDownEventHandler(object sender, _IAMCCtrlEvents_OnLButtonDownEvent e);
    
    public delegate void _IAMCCtrlEvents_OnLButtonUpEventHandler(object sender, _IAMCCtrlEvents_OnLButtonUpEvent e);
    
    public delegate void _IAMCCtrlEvents_OnLiveInfoEventHandler(object sender, _IAMCCtrlEvents_OnLiveInfoEvent e);
    
    public delegate void _IAMCCtrlEvents_OnMouseHoverEventHandler(object sender, _IAMCCtrlEvents_OnMouseHoverEvent e);
    
    public delegate void _IAMCCtrlEvents_OnMouseMoveEventHandler(object sender, _IAMCCtrlEvents_OnMouseMoveEvent e);
    
    public delegate void _IAMCCtrlEvents_OnOcxReadyEventHandler(object sender, _IAMCCtrlEvents_OnOcxReadyEvent e);
    
    public delegate void _IAMCCtrlEvents_OnPlaybackInfoEventHandler(object sender, _IAMCCtrlEvents_OnPlaybackInfoEvent e);
    
    public delegate void _IAMCCtrlEvents_OnRButtonDblClkEventHandler(object sender, _IAMCCtrlEvents_OnRButtonDblClkEvent e);
    
    public delegate void _IAMCCtrlEvents_OnRButtonDownEventHandler(object sender, _IAMCCtrlEvents_OnRButtonDownEvent e);
    
    public delegate void _IAMCCtrlEvents_OnRButtonUpEventHandler(object sender, _IAMCCtrlEvents_OnRButtonUpEvent e);
}
