/*
 * Lists the company's configured folders and its own INI files in three columns: item, path and
 * file count. A double click opens the selected path with the desktop's opener. The constructor
 * fills the list in a fixed order: first the ten folders passed in, then each *.ini file in the
 * company folder. That folder is named after the CNPJ with its separators removed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace velviza
{
    /// <summary>
    /// Arquivos de configuração: as pastas configuradas da empresa e os seus INI, cada um com a
    /// quantidade de arquivos à espera; um duplo clique abre o escolhido.
    /// </summary>
    public class arquivos : Form
    {
        internal ListView lvArquivos = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public arquivos(string CNPJ, string LocalSistema, string Caixa, string ExtratoBancarioOFX, string CP, string CR, string XMLNFE, string XMLNFS, string DocAnexos, string PContas, string TXTNFS)
        {
            Text = "velviza | Arquivos de Configuração | " + CNPJ;
            Size = new System.Drawing.Size(760, 420);
            lvArquivos.Columns.Add("Item", 180);
            lvArquivos.Columns.Add("Caminho", 460);
            lvArquivos.Columns.Add("Arquivos", 80);
            Adicionar("Sistema Contábil", LocalSistema);
            Adicionar("Caixa", Caixa);
            Adicionar("Extrato Bancário OFX", ExtratoBancarioOFX);
            Adicionar("Contas a Pagar", CP);
            Adicionar("Contas a Receber", CR);
            Adicionar("XML Entrada", XMLNFE);
            Adicionar("XML Saída", XMLNFS);
            Adicionar("Documentos e Anexos", DocAnexos);
            Adicionar("Plano de Contas", PContas);
            Adicionar("TXT Saída", TXTNFS);
            string pastaEmpresa = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Bririzo", "velviza", new clsGeral().CNPJ_CPF(CNPJ));
            // A missing company folder leaves the list with only the ten configured rows.
            if (Directory.Exists(pastaEmpresa))
                foreach (string ini in Directory.GetFiles(pastaEmpresa, "*.ini"))
                    Adicionar(Path.GetFileName(ini), ini);
            lvArquivos.DoubleClick += (s, e) =>
            {
                // Rows whose path column is empty, such as an unset folder, do nothing on double
                // click.
                if (lvArquivos.SelectedItems.Count > 0 && lvArquivos.SelectedItems[0].SubItems[1].Text != "")
                    clsGeral.Abrir(lvArquivos.SelectedItems[0].SubItems[1].Text);
            };
            Controls.Add(lvArquivos);
        }

        private void Adicionar(string item, string caminho)
        {
            // Only existing folders get a count, and it counts files but not subfolders; INI rows
            // and unset or missing paths show a blank count, and a null path is shown as empty.
            string qtd = Directory.Exists(caminho) ? Directory.GetFiles(caminho).Length.ToString() : "";
            lvArquivos.Items.Add(new ListViewItem(new[] { item, caminho ?? "", qtd }));
        }
    }
}
