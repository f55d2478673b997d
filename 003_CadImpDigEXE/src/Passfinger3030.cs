/*
 * Wraps a fingerprint sensor control so a form can run enrollment and capture through one object
 * that tracks a terminal status and re-raises the control's enroll, capture, feature-info and
 * image events as its own events. The constructor hooks the control's events and starts in
 * BLOQUEADO; iniciar and parar start and end the engine. The begin methods set a waiting status
 * and notify listeners, while the cancel methods and the control's completion events return the
 * status to DISPONIVEL. Dedo holds one finger's index, template text and collected flag.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using AxZKFPEngXControl;
using QualeRo;
using BioGalneliaFW;

namespace CadImpDig_EXE{
	public class Passfinger3030 {
		public enum ResultadoCadastro {
			SUCESSO,
			FALHA
		}
		/// <summary>
		/// Shared by every method; each re-raised event passes the control as its sender.
		/// </summary>
		private AxZKFPEngX _sensor;
		public enum ResultadoCaptura {
			SUCESSO,
			FALHA
		}
		public enum StatusTerminal {
			DISPONIVEL,
			BLOQUEADO,
			AGUARDANDO_CAPTURA,
			CAPTURA_COMPLETADA,
			AGUARDANDO_CADASTRO_USUARIO,
			CADASTRO_USUARIO_COMPLETADO
		}

		/// <summary>
		/// Starts as BLOQUEADO; no code here sets BLOQUEADO again or either COMPLETADA value, since
		/// completion handlers set DISPONIVEL.
		/// </summary>
		private StatusTerminal _status;
		private ResultadoCadastro _resultadoUltimoCadastro;
		private ResultadoCaptura _resultadoUltimaCaptura;

		public delegate void TerminalManager_AoRequisitarCadastro(AxZKFPEngX sender);
		public delegate void TerminalManager_AoCadastrar(AxZKFPEngX sender, bool sucesso);
		public delegate void TerminalManager_AoCancelarCadastro(AxZKFPEngX sender);
		public delegate void TerminalManager_AoRequisitarCaptura(AxZKFPEngX sender);
		public delegate void TerminalManager_AoCapturar(AxZKFPEngX sender, bool sucesso);
		public delegate void TerminalManager_AoCancelarCaptura(AxZKFPEngX sender);
		public delegate void TerminalManager_AoReceberInformacaoDedo(AxZKFPEngX sender, bool valido);
		public delegate void TerminalManager_AoReceberImagem(AxZKFPEngX sender, Image img);
		public event TerminalManager_AoRequisitarCadastro AoRequisitarCadastro;
		public event TerminalManager_AoCadastrar AoCadastrar;
		public event TerminalManager_AoCancelarCadastro  AoCancelarCadastro;
		public event TerminalManager_AoRequisitarCaptura AoRequisitarCaptura;
		public event TerminalManager_AoCapturar AoCapturar;
		public event TerminalManager_AoCancelarCaptura  AoCancelarCaptura;
		public event TerminalManager_AoReceberInformacaoDedo AoReceberInformacaoDedo;
		public event TerminalManager_AoReceberImagem AoReceberImagem;


		public Passfinger3030(AxZKFPEngX sensor, int versao){
			_sensor = sensor;
			// The control takes the engine version as text, so the integer is converted, e.g. 10
			// becomes "10".
			_sensor.FPEngineVersion = versao.ToString();
			// Each instance subscribes once here, so handlers stay attached for the lifetime of
			// the control.
			_sensor.OnEnroll += new AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEventHandler(this.Sensor_AoCadastrar);
	        _sensor.OnFeatureInfo += new AxZKFPEngXControl.IZKFPEngXEvents_OnFeatureInfoEventHandler(this.Sensor_AoReceberInformacaoDedo);
			_sensor.OnImageReceived += new AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEventHandler(this.Sensor_AoReceberImagem);
			_sensor.OnCapture += new AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEventHandler(_sensor_OnCapture);

			_status = StatusTerminal.BLOQUEADO;
		}
		
		public void iniciar(){
			_sensor.InitEngine();
		}
		
		public void parar(){
			_sensor.EndEngine();
		}
		
		public void Dispose(){
			_sensor.Dispose();
		}
		
		public void iniciarCadastro(){
			_sensor.BeginEnroll();
			// Status is set before listeners are notified, so a handler calling getStatus already
			// sees the waiting state.
			_status = StatusTerminal.AGUARDANDO_CADASTRO_USUARIO;
			
			// The event is raised only when at least one listener is subscribed; with none, the
			// call does nothing further.
			if(AoRequisitarCadastro != null){
				AoRequisitarCadastro(_sensor);
			}
		}
		
		public void iniciarCaptura(){
			_sensor.BeginCapture();
			_status = StatusTerminal.AGUARDANDO_CAPTURA;

			if (AoRequisitarCaptura != null) {
				AoRequisitarCaptura(_sensor);
			}
		}

		public void pararCadastro(){
			_sensor.CancelEnroll();
			_status = StatusTerminal.DISPONIVEL;
			
			if(AoCancelarCadastro != null){
				AoCancelarCadastro(_sensor);
			}
		}

		public void pararCaptura(){
			_sensor.CancelCapture();
			_status = StatusTerminal.DISPONIVEL;

			if (AoCancelarCaptura != null) {
				AoCancelarCaptura(_sensor);
			}
		}
		
		public StatusTerminal getStatus(){
			return _status;
		}
		
		public int getSensorCount() {
			return _sensor.SensorCount;
		}
		
		public ResultadoCadastro getResultadoUltimoCadastro() {
			return _resultadoUltimoCadastro;
		}
		
		/// <summary>
		/// Returns whatever template the control currently holds; check getResultadoUltimoCadastro
		/// to know whether the last enrollment succeeded.
		/// </summary>
		public string getLastTemplate() {
			return _sensor.GetTemplateAsString();
		}
		
		private void Sensor_AoCadastrar(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEvent evento) {
			_status = StatusTerminal.DISPONIVEL;
			// A true actionResult maps to SUCESSO and false to FALHA, and the same boolean is
			// forwarded to AoCadastrar.
			_resultadoUltimoCadastro = evento.actionResult ? ResultadoCadastro.SUCESSO : ResultadoCadastro.FALHA;
			
			if (AoCadastrar != null) {
				AoCadastrar((AxZKFPEngX)sender, evento.actionResult);
			}
		}

		private void _sensor_OnCapture(object sender, IZKFPEngXEvents_OnCaptureEvent evento) {
			_status = StatusTerminal.DISPONIVEL;
			// Same mapping as enrollment, stored separately from the enrollment result.
			_resultadoUltimaCaptura = evento.actionResult ? ResultadoCaptura.SUCESSO : ResultadoCaptura.FALHA;

			if (AoCapturar != null) {
				AoCapturar((AxZKFPEngX)sender, evento.actionResult);
			}
		}

		private void Sensor_AoReceberInformacaoDedo(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnFeatureInfoEvent evento) {
			if (AoReceberInformacaoDedo != null) {
				// Only a quality value of 0 is reported as valid; any other value, such as 1, is
				// forwarded as false.
				AoReceberInformacaoDedo((AxZKFPEngX)sender, evento.aQuality == 0);
			}
		}
		
		private void Sensor_AoReceberImagem(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEvent evento) {
			// The bitmap is sized from the control's current image dimensions, so the whole image
			// fits when drawn at 0,0.
			System.Drawing.Image imagem = new System.Drawing.Bitmap(_sensor.ImageWidth, _sensor.ImageHeight);
			Graphics edisplay;

			edisplay=Graphics.FromImage(imagem);
			// The control draws through a raw device context handle passed as Int32; ReleaseHdc
			// must run before disposing the Graphics, because the Graphics cannot be used while
			// the handle is held.
			_sensor.PrintImageAt(edisplay.GetHdc().ToInt32(),0,0, imagem.Width, imagem.Height);
			edisplay.ReleaseHdc();
			edisplay.Dispose();

			if (AoReceberImagem != null) {
				// The bitmap is not disposed here; listeners receive it and take ownership.
				AoReceberImagem((AxZKFPEngX)sender, imagem);
			}
		}
	}
	

	
	/// <summary>
	/// One finger slot: template starts empty and coletado starts false until set by the caller.
	/// </summary>
	public class Dedo {
		public int   indice;
		public string template = string.Empty;
		public bool coletado;
		
		public Dedo(int indice){
			this.indice = indice; 
		}
	}
}
