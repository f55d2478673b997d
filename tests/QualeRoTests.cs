/*
 * Tests the QualeRo helpers: the Access connection and its DBEncode literal builders, grid header
 * setup, the COM class lookup in the registry, string formatting and the form validator. Several
 * of the tests need Windows because they create an .mdb file, a DataGridView or keys under
 * HKEY_CLASSES_ROOT.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using QualeRo.Database;
using QualeRo.Util;
using QualeRo.Validacao;
using Xunit;

namespace BioSec.Tests
{
    public class QualeRoTests
    {
        [Fact]
        public void MSAccessConenction_criaAbreExecutaEConsulta()
        {
            string _arquivo = Path.Combine(Bancos.pastaNova(), "teste.mdb");
            MSAccessConenction _conn = new MSAccessConenction(_arquivo);
            // Create builds the .mdb file before Open. The last assertion shows that opening a
            // path that was never created throws.
            _conn.Create(_arquivo);
            _conn.Open();
            _conn.Execute("CREATE TABLE [Item] ([id] AUTOINCREMENT, [nome] TEXT(50), [quando] DATETIME, CONSTRAINT [PrimaryKey] PRIMARY KEY ([id]))");
            // DBEncode doubles the apostrophe in the name and writes the DateTime as a #-delimited
            // Access literal.
            _conn.Execute("insert into Item (nome, quando) values (" + MSAccessConenction.DBEncode("O'Neil") + "," + MSAccessConenction.DBEncode(new DateTime(2020, 1, 31, 13, 5, 0)) + ")");
            // Mode 2 puts % on both sides, so LIKE matches "Ne" anywhere in the stored name.
            DataTable _dt = _conn.GetDataTable("select id, nome, quando from Item where nome like " + MSAccessConenction.DBEncode("Ne", 2));
            // The first row of an AUTOINCREMENT column gets id 1.
            Assert.Equal(1, (int)_dt.Rows[0]["id"]);
            Assert.Equal("O'Neil", _dt.Rows[0]["nome"]);
            Assert.Equal(new DateTime(2020, 1, 31, 13, 5, 0), _dt.Rows[0]["quando"]);
            Assert.Contains(_conn.GetSchema("Tables", null).Rows.Cast<DataRow>(), r => "Item".Equals(r["TABLE_NAME"]));
            _conn.Close();

            Assert.ThrowsAny<Exception>(() => new MSAccessConenction(_arquivo + ".nao").Open());
        }

        [Fact]
        public void DBEncode_escreveCadaTipoComoLiteralSql()
        {
            // With the default mode, a null string and an empty string both become NULL. Mode 0
            // keeps the empty string as ''.
            Assert.Equal("NULL", MSAccessConenction.DBEncode((string)null));
            Assert.Equal("NULL", MSAccessConenction.DBEncode(""));
            Assert.Equal("''", MSAccessConenction.DBEncode("", 0));
            // Modes 1, 2 and 3 put % after, around and before the text, for prefix, substring and
            // suffix LIKE matches. Each mode doubles the quote.
            Assert.Equal("'O''Neil%'", MSAccessConenction.DBEncode("O'Neil", 1));
            Assert.Equal("'%O''Neil%'", MSAccessConenction.DBEncode("O'Neil", 2));
            Assert.Equal("'%O''Neil'", MSAccessConenction.DBEncode("O'Neil", 3));
            // The true flag turns zero into NULL. Without it, 0 is written as a plain number.
            Assert.Equal("NULL", MSAccessConenction.DBEncode(0, true));
            Assert.Equal("0", MSAccessConenction.DBEncode(0));
            // uint.MaxValue is written in full, with no sign and no overflow.
            Assert.Equal("4294967295", MSAccessConenction.DBEncode(uint.MaxValue));
            Assert.Equal("'1'", MSAccessConenction.DBEncode(true));
            Assert.Equal("'0'", MSAccessConenction.DBEncode(false));
            // Dates use year-month-day and 24-hour time, so 1:05 PM becomes 13:05:00.
            Assert.Equal("#2020-01-31 13:05:00#", MSAccessConenction.DBEncode(new DateTime(2020, 1, 31, 13, 5, 0)));
        }

        [Fact]
        public void setColumnHeaders_mostraOrdenaERotulaAsColunasListadas()
        {
            DataGridView _grid = new DataGridView();
            foreach (string _nome in new[] { "nome", "n_pis", "id" })
                _grid.Columns.Add(_nome, _nome);

            // With true, columns missing from the list are hidden. The entry for a column that
            // does not exist is skipped without error. Width 120 and the false flag set the size
            // and turn off sorting.
            DBGridManager.setColumnHeaders(_grid, true, new[] {
                new ColumnNameAndLabel("n_pis", "PIS", 120, false),
                new ColumnNameAndLabel("naoExiste", "?"),
                new ColumnNameAndLabel("nome", "Nome") });

            Assert.False(_grid.Columns["id"].Visible);
            Assert.Equal(new[] { "PIS", "Nome" }, new[] { _grid.Columns["n_pis"].HeaderText, _grid.Columns["nome"].HeaderText });
            Assert.Equal(120, _grid.Columns["n_pis"].Width);
            Assert.Equal(DataGridViewColumnSortMode.NotSortable, _grid.Columns["n_pis"].SortMode);

            // With false, unlisted columns keep their current visibility: id stays hidden from the
            // earlier call and n_pis stays visible.
            DBGridManager.setColumnHeaders(_grid, false, new[] { new ColumnNameAndLabel("nome", "Funcionário") });
            Assert.False(_grid.Columns["id"].Visible);
            Assert.True(_grid.Columns["n_pis"].Visible);
        }

        [Fact]
        public void ClasseRegistrada_respondeSeOClsidExiste()
        {
            // A new random GUID in braces and upper case, so no existing registration matches it.
            string _clsid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
            // Makes sure the CLSID parent key exists, so the negative check runs against a real
            // key.
            Registry.ClassesRoot.CreateSubKey("CLSID").Close();
            Assert.False(RegistryOperator.ClasseRegistrada(_clsid));
            Registry.ClassesRoot.CreateSubKey("CLSID\\" + _clsid).Close();
            try
            {
                Assert.True(RegistryOperator.ClasseRegistrada(_clsid));
            }
            finally
            {
                // The key is removed in finally, so a failed assertion does not leave it in the
                // registry.
                Registry.ClassesRoot.DeleteSubKey("CLSID\\" + _clsid);
            }
        }

        [Fact]
        public void StringUtils_formataNomesENumeros()
        {
            // Each word is capitalised and lowered after its first letter, and the double space
            // becomes one.
            Assert.Equal("João Da Silva", StringUtils.ToCamelCase("jOÃO  da SILVA"));
            Assert.Equal("119988", StringUtils.keepOnlyNumbers("(11) 99-88"));
            // Leading zeros are stripped down to the two-character minimum. With no minimum, all
            // three zeros go and the result is empty.
            Assert.Equal("07", StringUtils.leftUnpad("0007", '0', 2));
            Assert.Equal("", StringUtils.leftUnpad("000", '0'));
        }

        [Fact]
        public void FormValidator_rodaTodosOsItensEJuntaOsErros()
        {
            FormValidator _validador = new FormValidator();
            _validador.Adiciona("IP", "192.168.0.300", new Validador_IP(false));
            _validador.Adiciona("Nome", "  ", new Validador_NaoVazio());
            // The empty port produces no message, so the true flag lets an empty value pass.
            _validador.Adiciona("Porta", "", new Validador_Numero32Bit(true));
            _validador.Adiciona("Dedo", "10", new Validador_RangeNumerico(0, 9, false));
            // 9 lies inside the inclusive 0–9 range, so only the finger value 10 is reported.
            _validador.Adiciona("Chave", "9", new Validador_RangeNumerico(0, 9, false));

            Assert.False(_validador.validarItens());
            Assert.False(_validador.ValidouTudo());
            // Every item is checked rather than stopping at the first failure. Messages are joined
            // in insertion order as "field: message" lines, each ending in a newline.
            Assert.Equal("IP: Campo deve ser preenchido com um IP válido\n" +
                         "Nome: O campo não pode ficar em branco\n" +
                         "Dedo: O campo deve ter valor numérico entre 0 e 9\n", _validador.getMensagemErro());

            FormValidator _valido = new FormValidator();
            _valido.Adiciona("IP", "10.0.0.1", new Validador_IP(false));
            _valido.Adiciona("Porta", "3000", new Validador_Numero32Bit(false));
            Assert.True(_valido.validarItens());
        }
    }
}
