// Stand-in for the desktop fingerprint reader's ActiveX control (AxZKFPEngXControl.AxZKFPEngX):
// a plain Control on which BeginEnroll and BeginCapture act as a finger laid on the reader.
using System;
using System.Windows.Forms;

namespace AxZKFPEngXControl
{
    public class IZKFPEngXEvents_OnEnrollEvent
    {
        public bool actionResult;
        public IZKFPEngXEvents_OnEnrollEvent(bool actionResult) { this.actionResult = actionResult; }
    }

    public class IZKFPEngXEvents_OnCaptureEvent
    {
        public bool actionResult;
        public IZKFPEngXEvents_OnCaptureEvent(bool actionResult) { this.actionResult = actionResult; }
    }

    public class IZKFPEngXEvents_OnFeatureInfoEvent
    {
        public int aQuality;
        public IZKFPEngXEvents_OnFeatureInfoEvent(int aQuality) { this.aQuality = aQuality; }
    }

    public class IZKFPEngXEvents_OnImageReceivedEvent
    {
    }

    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(object sender, IZKFPEngXEvents_OnEnrollEvent e);
    public delegate void IZKFPEngXEvents_OnCaptureEventHandler(object sender, IZKFPEngXEvents_OnCaptureEvent e);
    public delegate void IZKFPEngXEvents_OnFeatureInfoEventHandler(object sender, IZKFPEngXEvents_OnFeatureInfoEvent e);
    public delegate void IZKFPEngXEvents_OnImageReceivedEventHandler(object sender, IZKFPEngXEvents_OnImageReceivedEvent e);

    public class AxZKFPEngX : Control
    {
        private int _leituras;
        private string _template = "";
        private Random _sorteio = new Random();

        public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;
        public event IZKFPEngXEvents_OnCaptureEventHandler OnCapture;
        public event IZKFPEngXEvents_OnFeatureInfoEventHandler OnFeatureInfo;
        public event IZKFPEngXEvents_OnImageReceivedEventHandler OnImageReceived;

        public string FPEngineVersion { get; set; }
        public int SensorCount { get; private set; }
        public int ImageWidth { get { return 256; } }
        public int ImageHeight { get { return 288; } }

        /// <summary>
        /// This stub always reports one sensor and returns 0, even with no reader attached; the
        /// real engine returns a nonzero code when it finds no sensor.
        /// </summary>
        public int InitEngine()
        {
            SensorCount = 1;
            return 0;
        }

        public void EndEngine()
        {
            SensorCount = 0;
            _leituras++;
        }

        public void BeginEnroll() { lerDedo(true); }
        public void BeginCapture() { lerDedo(false); }
        public void CancelEnroll() { _leituras++; }
        public void CancelCapture() { _leituras++; }

        public string GetTemplateAsString()
        {
            return _template;
        }

        /// <summary>
        /// The stand-in has no image to draw: the image stays blank.
        /// </summary>
        public void PrintImageAt(int hdc, int x, int y, int aWidth, int aHeight)
        {
        }

        /// <summary>
        /// The finger, on the window's thread: image, quality 0, then the template; a Cancel or
        /// another Begin before it arrives stops it.
        /// </summary>
        private void lerDedo(bool cadastro)
        {
            int _leitura = ++_leituras;
            BeginInvoke((MethodInvoker)delegate
            {
                if (_leitura != _leituras) return;
                if (OnImageReceived != null) OnImageReceived(this, new IZKFPEngXEvents_OnImageReceivedEvent());
                if (OnFeatureInfo != null) OnFeatureInfo(this, new IZKFPEngXEvents_OnFeatureInfoEvent(0));
                byte[] _dedo = new byte[96];
                _sorteio.NextBytes(_dedo);
                _template = Convert.ToBase64String(_dedo);
                // One simulated read fires OnEnroll here; the real control needs several presses
                // of the finger first.
                if (cadastro && OnEnroll != null) OnEnroll(this, new IZKFPEngXEvents_OnEnrollEvent(true));
                if (!cadastro && OnCapture != null) OnCapture(this, new IZKFPEngXEvents_OnCaptureEvent(true));
            });
        }
    }
}
