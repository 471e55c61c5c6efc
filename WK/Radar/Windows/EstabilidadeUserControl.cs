/*
 * Edits one Estabilidade: a checkbox for whether the situation grants stability, a numeric prazo
 * of at most three digits, and its unit from TipoPrazoEstabilidade. SetEstabilidade loads the
 * controls, and GetEstabilidade builds a new object from them. The prazo box and the unit combo
 * are enabled only while the checkbox is checked. The exposed validator fails when the checkbox is
 * on and the prazo is blank or zero.
 */
using System.Drawing;
using System.Windows.Forms;
using WK.Radar.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace WK.Radar.Windows
{
	/// <summary>
	/// Edição da estabilidade de uma situação: se gera estabilidade e o prazo (dias ou meses).
	/// O validador exige o prazo quando a situação gera estabilidade.
	/// </summary>
	public class EstabilidadeUserControl : UserControl
	{
		private CheckBox geraCheckBox = new CheckBox();
		private WKTextBox prazoTextBox = new WKTextBox();
		private EnumComboBox tipoPrazoComboBox = new EnumComboBox(typeof(TipoPrazoEstabilidade));
		private CustomValidator estabilidadeCustomValidator = new CustomValidator();

		public EstabilidadeUserControl()
		{
			geraCheckBox.Text = "Gera estabilidade no emprego após o retorno";
			geraCheckBox.Location = new Point(0, 4);
			geraCheckBox.Size = new Size(300, 20);
			geraCheckBox.CheckedChanged += new System.EventHandler(OnGeraChanged);
			Label prazoLabel = new Label();
			prazoLabel.Text = "Prazo:";
			prazoLabel.Location = new Point(0, 34);
			prazoLabel.AutoSize = true;
			prazoTextBox.Location = new Point(125, 31);
			prazoTextBox.Size = new Size(42, 20);
			prazoTextBox.MaxLength = 3;
			prazoTextBox.Numerico = true;
			prazoTextBox.TextAlign = HorizontalAlignment.Right;
			tipoPrazoComboBox.Location = new Point(173, 31);
			tipoPrazoComboBox.Size = new Size(90, 21);
			tipoPrazoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			Controls.AddRange(new Control[] { geraCheckBox, prazoLabel, prazoTextBox, tipoPrazoComboBox });

			estabilidadeCustomValidator.ControlToValidate = prazoTextBox;
			estabilidadeCustomValidator.ErrorMessage = "É necessário informar o prazo da estabilidade";
			estabilidadeCustomValidator.CustomValidation += new CustomValidationEventHandler(OnCustomValidation);
			// Loading a default Estabilidade puts every control in its initial state and sets the
			// enabled state once.
			SetEstabilidade(null);
		}

		public BaseValidator EstabilidadeCustomValidator
		{
			get { return estabilidadeCustomValidator; }
		}

		public void SetEstabilidade(Estabilidade estabilidade)
		{
			if (estabilidade == null)
				estabilidade = new Estabilidade();
			geraCheckBox.Checked = estabilidade.GeraEstabilidade;
			// Zero shows as an empty box, so a prazo of 0 and no prazo look the same. Prazo reads
			// both back as 0.
			prazoTextBox.Text = estabilidade.Prazo == 0 ? "" : estabilidade.Prazo.ToString();
			tipoPrazoComboBox.SelectedEnumValue = estabilidade.TipoPrazo;
			// CheckedChanged fires only when Checked actually changes. This explicit call keeps
			// the enabled state right when the loaded value equals the current one.
			OnGeraChanged(null, null);
		}

		public Estabilidade GetEstabilidade()
		{
			Estabilidade estabilidade = new Estabilidade();
			estabilidade.GeraEstabilidade = geraCheckBox.Checked;
			// With the checkbox off, Prazo keeps the default of a new Estabilidade. TipoPrazo is
			// still copied from the combo.
			if (geraCheckBox.Checked)
				estabilidade.Prazo = Prazo;
			estabilidade.TipoPrazo = (TipoPrazoEstabilidade)tipoPrazoComboBox.SelectedEnumValue;
			return estabilidade;
		}

		private int Prazo
		{
			get
			{
				int prazo;
				// TryParse leaves 0 for blank or unparseable text: "" gives 0, and "15" gives 15.
				int.TryParse(prazoTextBox.Text, out prazo);
				return prazo;
			}
		}

		private void OnGeraChanged(object sender, System.EventArgs e)
		{
			prazoTextBox.Enabled = geraCheckBox.Checked;
			tipoPrazoComboBox.Enabled = geraCheckBox.Checked;
		}

		private void OnCustomValidation(object sender, CustomValidationEventArgs e)
		{
			// For example, checked with "0" or blank fails, checked with "30" passes, and
			// unchecked always passes.
			e.IsValid = !geraCheckBox.Checked || Prazo > 0;
		}
	}
}
