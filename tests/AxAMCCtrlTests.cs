/*
 * Checks that each callback of the event multicaster surfaces as the matching event on the
 * control, with its arguments unchanged and the control as sender. Raise builds a control, wires
 * logging handlers through Attach, passes a fresh multicaster to the test's callbacks and returns
 * the log in call order, so a test compares one ordered list of strings. The last tests build
 * control and multicaster by hand to cover callbacks with no handlers, a new argument object per
 * call, null info and a null parent.
 */
namespace AxValteNex.Tests {
    using System;
    using System.Collections.Generic;
    using Xunit;
    
    // Mono has no COM, so CreateSink never runs: each test makes the multicaster that CreateSink
    // makes and calls it as the control would.
    public class AxAMCCtrlTests {
        
        // Attaches a handler to every event of the control; each checks the sender and logs its event.
        private static List<string> Attach(AxAMCCtrl control) {
            List<string> log = new List<string>();
            // Every handler funnels through this check, so a handler that gets any sender other
            // than the control fails the test right there, before anything is logged.
            Action<object, string> add = (sender, text) => { Assert.Same(control, sender); log.Add(text); };
            // Each entry is the event name without its On prefix, then the arguments joined by
            // spaces, so OnLiveInfo(7, "cam1") logs "LiveInfo 7 cam1".
            control.OnLiveInfo += (s, e) => add(s, "LiveInfo " + e.uid + " " + e.info);
            control.OnDownloadInfo += (s, e) => add(s, "DownloadInfo " + e.info);
            control.OnPlaybackInfo += (s, e) => add(s, "PlaybackInfo " + e.uid + " " + e.info);
            control.OnMouseMove += (s, e) => add(s, "MouseMove " + e.nButton + " " + e.fx + " " + e.fy);
            control.OnLButtonDown += (s, e) => add(s, "LButtonDown " + e.nButton + " " + e.fx + " " + e.fy);
            control.OnLButtonDblClk += (s, e) => add(s, "LButtonDblClk " + e.nButton + " " + e.fx + " " + e.fy);
            control.OnLButtonUp += (s, e) => add(s, "LButtonUp " + e.nButton + " " + e.fx + " " + e.fy);
            control.OnOcxReady += (s, e) => add(s, "OcxReady " + e.status);
            control.OnEventInfo += (s, e) => add(s, "EventInfo " + e.uid + " " + e.info);
            control.OnDevEventInfo += (s, e) => add(s, "DevEventInfo " + e.uid + " " + e.info);
            control.OnRButtonDown += (s, e) => add(s, "RButtonDown " + e.nButton + " " + e.fx + " " + e.fy);
            control.OnRButtonDblClk += (s, e) => add(s, "RButtonDblClk " + e.nButton + " " + e.fx + " " + e.fy);
            control.OnRButtonUp += (s, e) => add(s, "RButtonUp " + e.nButton + " " + e.fx + " " + e.fy);
            control.OnMouseHover += (s, e) => add(s, "MouseHover " + e.nButton + " " + e.fx + " " + e.fy + " " + e.nHoverCH);
            return log;
        }
        
        /// <summary>
        /// Attach runs before the callbacks, so every callback already has a handler to reach. The
        /// log is a plain list filled during the callbacks, so it stays readable after the using
        /// block disposes the control.
        /// </summary>
        private static List<string> Raise(Action<AxAMCCtrlEventMulticaster> callbacks) {
            using (AxAMCCtrl control = new AxAMCCtrl()) {
                List<string> log = Attach(control);
                callbacks(new AxAMCCtrlEventMulticaster(control));
                return log;
            }
        }
        
        [Fact]
        public void LiveInfoReachesOnLiveInfo() {
            Assert.Equal(new[] { "LiveInfo 7 cam1" }, Raise(m => m.OnLiveInfo(7, "cam1")));
        }
        
        [Fact]
        public void PlaybackInfoReachesOnPlaybackInfo() {
            Assert.Equal(new[] { "PlaybackInfo 8 rec" }, Raise(m => m.OnPlaybackInfo(8, "rec")));
        }
        
        [Fact]
        public void DownloadInfoReachesOnDownloadInfo() {
            Assert.Equal(new[] { "DownloadInfo 50%" }, Raise(m => m.OnDownloadInfo("50%")));
        }
        
        [Fact]
        public void EventAndDeviceEventInfoReachTheirOwnEvents() {
            // The two calls are asserted in order, so a callback routed to the other event would
            // show up as a swapped or wrong name.
            Assert.Equal(new[] { "EventInfo 3 motion", "DevEventInfo 4 alarm" },
                Raise(m => { m.OnEventInfo(3, "motion"); m.OnDevEventInfo(4, "alarm"); }));
        }
        
        [Fact]
        public void OcxReadyPassesStatusAsSent() {
            // A negative status is used to show the value passes through as sent.
            Assert.Equal(new[] { "OcxReady -2" }, Raise(m => m.OnOcxReady(-2)));
        }
        
        [Fact]
        public void MouseCallbacksReachTheirOwnEventsUnchanged() {
            List<string> log = Raise(m => {
                m.OnMouseMove(0, 10, 20);
                m.OnLButtonDown(1, 11, 21);
                m.OnLButtonUp(1, 12, 22);
                m.OnLButtonDblClk(1, 13, 23);
                // The negative x here and the negative y two lines down show that the signs of
                // both coordinates are kept.
                m.OnRButtonDown(2, -14, 24);
                m.OnRButtonUp(2, 15, -25);
                m.OnRButtonDblClk(2, 16, 26);
            });
            Assert.Equal(new[] { "MouseMove 0 10 20", "LButtonDown 1 11 21", "LButtonUp 1 12 22", "LButtonDblClk 1 13 23",
                "RButtonDown 2 -14 24", "RButtonUp 2 15 -25", "RButtonDblClk 2 16 26" }, log);
        }
        
        [Fact]
        public void MouseHoverCarriesTheHoveredChannel() {
            // The hovered channel is the fourth logged field, after button, x and y.
            Assert.Equal(new[] { "MouseHover 1 30 40 5" }, Raise(m => m.OnMouseHover(1, 30, 40, 5)));
        }
        
        /// <summary>
        /// No handlers are attached, so the test passes only if every callback returns without
        /// throwing.
        /// </summary>
        [Fact]
        public void CallbacksWithoutHandlersRaiseNothingAndDoNotThrow() {
            using (AxAMCCtrl control = new AxAMCCtrl()) {
                AxAMCCtrlEventMulticaster m = new AxAMCCtrlEventMulticaster(control);
                m.OnLiveInfo(1, "a");
                m.OnDownloadInfo("a");
                m.OnPlaybackInfo(1, "a");
                m.OnMouseMove(1, 2, 3);
                m.OnLButtonDown(1, 2, 3);
                m.OnLButtonDblClk(1, 2, 3);
                m.OnLButtonUp(1, 2, 3);
                m.OnOcxReady(1);
                m.OnEventInfo(1, "a");
                m.OnDevEventInfo(1, "a");
                m.OnRButtonDown(1, 2, 3);
                m.OnRButtonDblClk(1, 2, 3);
                m.OnRButtonUp(1, 2, 3);
                m.OnMouseHover(1, 2, 3, 4);
            }
        }
        
        [Fact]
        public void EachCallMakesANewEventAndNullInfoArrivesAsNull() {
            using (AxAMCCtrl control = new AxAMCCtrl()) {
                List<_IAMCCtrlEvents_OnLiveInfoEvent> seen = new List<_IAMCCtrlEvents_OnLiveInfoEvent>();
                // The handler copies the arguments and then overwrites them. If the second call
                // reused the first event object, the second copy would read 99 and "changed"
                // rather than 1 and null.
                control.OnLiveInfo += (s, e) => { seen.Add(new _IAMCCtrlEvents_OnLiveInfoEvent(e.uid, e.info)); e.uid = 99; e.info = "changed"; };
                AxAMCCtrlEventMulticaster m = new AxAMCCtrlEventMulticaster(control);
                m.OnLiveInfo(1, null);
                m.OnLiveInfo(1, null);
                Assert.Equal(2, seen.Count);
                Assert.All(seen, e => { Assert.Equal(1, e.uid); Assert.Null(e.info); });
            }
        }
        
        [Fact]
        public void NullParentThrowsAtFirstCallbackNotAtConstruction() {
            // Construction with a null parent succeeds; the test expects the
            // NullReferenceException only once a callback runs.
            AxAMCCtrlEventMulticaster m = new AxAMCCtrlEventMulticaster(null);
            Assert.Throws<NullReferenceException>(() => m.OnOcxReady(1));
        }
    }
}
