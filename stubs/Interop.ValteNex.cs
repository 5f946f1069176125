// Stand-in for the ActiveX control's interop assembly (Interop.ValteNex). The control is a
// device's and cannot be had here; this holds only the event interface that the wrapper uses.
namespace ValteNex {
    
    public interface _IAMCCtrlEvents {
        
        void OnLiveInfo(int uid, string info);
        
        void OnDownloadInfo(string info);
        
        void OnPlaybackInfo(int uid, string info);
        
        void OnMouseMove(int nButton, int fx, int fy);
        
        void OnLButtonDown(int nButton, int fx, int fy);
        
        void OnLButtonDblClk(int nButton, int fx, int fy);
        
        void OnLButtonUp(int nButton, int fx, int fy);
        
        void OnOcxReady(int status);
        
        void OnEventInfo(int uid, string info);
        
        void OnDevEventInfo(int uid, string info);
        
        void OnRButtonDown(int nButton, int fx, int fy);
        
        void OnRButtonDblClk(int nButton, int fx, int fy);
        
        void OnRButtonUp(int nButton, int fx, int fy);
        
        void OnMouseHover(int nButton, int fx, int fy, int nHoverCH);
    }
}
