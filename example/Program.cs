namespace AxValteNex.Example {
    
    public static class Program {
        
        public static void Main() {
            using (AxAMCCtrl control = new AxAMCCtrl()) {
                control.OnLiveInfo += (sender, e) => System.Console.WriteLine("OnLiveInfo: uid {0}, info {1}", e.uid, e.info);
                control.OnLButtonDown += (sender, e) => System.Console.WriteLine("OnLButtonDown: button {0} at {1},{2}", e.nButton, e.fx, e.fy);
                control.OnMouseHover += (sender, e) => System.Console.WriteLine("OnMouseHover: button {0} at {1},{2} over channel {3}", e.nButton, e.fx, e.fy, e.nHoverCH);
                // This machine has no ActiveX, so the example plays the control's part: it calls the
                // multicaster that CreateSink would connect to the control's event connection point.
                AxAMCCtrlEventMulticaster sink = new AxAMCCtrlEventMulticaster(control);
                sink.OnLiveInfo(1, "channel 1 live");
                sink.OnLButtonDown(1, 120, 80);
                sink.OnMouseHover(0, 200, 150, 3);
            }
        }
    }
}
