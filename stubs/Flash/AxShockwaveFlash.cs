// Stand-in for the Flash Player ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash), which Mono cannot host.
// It gives only the members Form1 uses and draws nothing. FlashCall is raised through RaiseOnFlashCall,
// as the control's own event sink does when the movie calls out.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class _IShockwaveFlashEvents_FlashCallEvent
    {
        public string request;

        public _IShockwaveFlashEvents_FlashCallEvent(string request)
        {
            this.request = request;
        }
    }

    public delegate void _IShockwaveFlashEvents_FlashCallEventHandler(object sender, _IShockwaveFlashEvents_FlashCallEvent e);

    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        public event _IShockwaveFlashEvents_FlashCallEventHandler FlashCall;

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void LoadMovie(int layer, string url) { }

        public void Play() { }

        public void RaiseOnFlashCall(object sender, _IShockwaveFlashEvents_FlashCallEvent e)
        {
            if (FlashCall != null)
                FlashCall(sender, e);
        }
    }
}
