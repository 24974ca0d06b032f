namespace BradeVex
{
    partial class BradeVexForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeVexForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.загрузкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.загрузкаСправочниковToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.загрузкаПроводокToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.контрольВходящихДанныхToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.пересчетХранилищаДанныхToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OLAP_InToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OLAP_RUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.отчетыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.перейтиКОтчетамToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.формированиеXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.формированиеАктовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.загрузкаToolStripMenuItem,
            this.отчетыToolStripMenuItem,
            this.настройкаToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // загрузкаToolStripMenuItem
            // 
            this.загрузкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.загрузкаСправочниковToolStripMenuItem,
            this.загрузкаПроводокToolStripMenuItem,
            this.контрольВходящихДанныхToolStripMenuItem,
            this.пересчетХранилищаДанныхToolStripMenuItem,
            this.OLAP_InToolStripMenuItem,
            this.OLAP_RUToolStripMenuItem});
            this.загрузкаToolStripMenuItem.Name = "загрузкаToolStripMenuItem";
            this.загрузкаToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.загрузкаToolStripMenuItem.Text = "Загрузка";
            // 
            // загрузкаСправочниковToolStripMenuItem
            // 
            this.загрузкаСправочниковToolStripMenuItem.Name = "загрузкаСправочниковToolStripMenuItem";
            this.загрузкаСправочниковToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.загрузкаСправочниковToolStripMenuItem.Text = "Загрузка таблиц соответствия";
            this.загрузкаСправочниковToolStripMenuItem.Click += new System.EventHandler(this.загрузкаСправочниковToolStripMenuItem_Click);
            // 
            // загрузкаПроводокToolStripMenuItem
            // 
            this.загрузкаПроводокToolStripMenuItem.Name = "загрузкаПроводокToolStripMenuItem";
            this.загрузкаПроводокToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.загрузкаПроводокToolStripMenuItem.Text = "Загрузка проводок";
            this.загрузкаПроводокToolStripMenuItem.Click += new System.EventHandler(this.загрузкаПроводокToolStripMenuItem_Click);
            // 
            // контрольВходящихДанныхToolStripMenuItem
            // 
            this.контрольВходящихДанныхToolStripMenuItem.Name = "контрольВходящихДанныхToolStripMenuItem";
            this.контрольВходящихДанныхToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.контрольВходящихДанныхToolStripMenuItem.Text = "Контроль входящих данных";
            this.контрольВходящихДанныхToolStripMenuItem.Click += new System.EventHandler(this.контрольВходящихДанныхToolStripMenuItem_Click);
            // 
            // пересчетХранилищаДанныхToolStripMenuItem
            // 
            this.пересчетХранилищаДанныхToolStripMenuItem.Name = "пересчетХранилищаДанныхToolStripMenuItem";
            this.пересчетХранилищаДанныхToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.пересчетХранилищаДанныхToolStripMenuItem.Text = "Пересчет хранилища данных";
            this.пересчетХранилищаДанныхToolStripMenuItem.Click += new System.EventHandler(this.пересчетХранилищаДанныхToolStripMenuItem_Click);
            // 
            // OLAP_InToolStripMenuItem
            // 
            this.OLAP_InToolStripMenuItem.Name = "OLAP_InToolStripMenuItem";
            this.OLAP_InToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.OLAP_InToolStripMenuItem.Text = "Пересчет OLAP.Проводки";
            this.OLAP_InToolStripMenuItem.Click += new System.EventHandler(this.OLAP_InToolStripMenuItem_Click);
            // 
            // OLAP_RUToolStripMenuItem
            // 
            this.OLAP_RUToolStripMenuItem.Name = "OLAP_RUToolStripMenuItem";
            this.OLAP_RUToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.OLAP_RUToolStripMenuItem.Text = "Пересчет OLAP. Раздельный учет";
            this.OLAP_RUToolStripMenuItem.Click += new System.EventHandler(this.OLAP_RUToolStripMenuItem_Click);
            // 
            // отчетыToolStripMenuItem
            // 
            this.отчетыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.перейтиКОтчетамToolStripMenuItem,
            this.формированиеXMLToolStripMenuItem,
            this.формированиеАктовToolStripMenuItem});
            this.отчетыToolStripMenuItem.Name = "отчетыToolStripMenuItem";
            this.отчетыToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.отчетыToolStripMenuItem.Text = "Отчеты";
            // 
            // перейтиКОтчетамToolStripMenuItem
            // 
            this.перейтиКОтчетамToolStripMenuItem.Name = "перейтиКОтчетамToolStripMenuItem";
            this.перейтиКОтчетамToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.перейтиКОтчетамToolStripMenuItem.Text = "Отчет исполнения контракта";
            this.перейтиКОтчетамToolStripMenuItem.Click += new System.EventHandler(this.перейтиКОтчетамToolStripMenuItem_Click);
            // 
            // настройкаToolStripMenuItem
            // 
            this.настройкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetupToolStripMenuItem,
            this.оПрограммеToolStripMenuItem});
            this.настройкаToolStripMenuItem.Name = "настройкаToolStripMenuItem";
            this.настройкаToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.настройкаToolStripMenuItem.Text = "Настройка";
            // 
            // SetupToolStripMenuItem
            // 
            this.SetupToolStripMenuItem.Name = "SetupToolStripMenuItem";
            this.SetupToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.SetupToolStripMenuItem.Text = "Параметры";
            this.SetupToolStripMenuItem.Click += new System.EventHandler(this.SetupToolStripMenuItem_Click);
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.оПрограммеToolStripMenuItem.Text = "О программе";
            this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // 
            // формированиеXMLToolStripMenuItem
            // 
            this.формированиеXMLToolStripMenuItem.Name = "формированиеXMLToolStripMenuItem";
            this.формированиеXMLToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.формированиеXMLToolStripMenuItem.Text = "Формирование XML";
            this.формированиеXMLToolStripMenuItem.Click += new System.EventHandler(this.формированиеXMLToolStripMenuItem_Click);
            // 
            // формированиеАктовToolStripMenuItem
            // 
            this.формированиеАктовToolStripMenuItem.Name = "формированиеАктовToolStripMenuItem";
            this.формированиеАктовToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.формированиеАктовToolStripMenuItem.Text = "Формирование актов";
            this.формированиеАктовToolStripMenuItem.Click += new System.EventHandler(this.формированиеАктовToolStripMenuItem_Click);
            // 
            // BradeVexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 278);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BradeVexForm";
            this.Text = "Ixlatro. Раздельный учет";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem загрузкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem загрузкаСправочниковToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem загрузкаПроводокToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem контрольВходящихДанныхToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem пересчетХранилищаДанныхToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OLAP_InToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OLAP_RUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem отчетыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem перейтиКОтчетамToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem формированиеXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem формированиеАктовToolStripMenuItem;
    }
}
