/*
 * Shows the details of one programme entry, a film or a theatre piece, in a dialog. LoadData finds
 * the entry by its web programme id in the SQL Server Compact tables for the chosen culture type
 * and fills the title labels. It then builds HTML table rows from the non-empty columns, puts them
 * into the detail template, saves the page to a temporary file and shows it in the embedded
 * browser. It also stores the discussion URL, the detail URL and, for films only, the related
 * links in fields that the toolbar buttons and the link panel later hand to Process.Start. The
 * Load handler builds the link panel from the stored links, so LoadData must run before the form
 * is shown for those links to appear.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Belmerio
{
  public partial class frmDetailKina : frmBase
  {
    /// <summary>
    /// Related links for films, filled by LoadData and turned into LinkLabels by LoadOdkazy; each
    /// LoadData call appends to the list rather than replacing it.
    /// </summary>
    List<cPoradOdkaz> odkazy = new List<cPoradOdkaz>();
    /// <summary>
    /// Set from the link_diskuze and link columns only when they are non-empty; an empty value
    /// fails JeWebovaAdresa, so the matching button then launches nothing.
    /// </summary>
    string urlDiskuze = "";
    string urlDetail = "";
    /// <summary>
    /// Culture type of the loaded entry; GetTypPoraduKina reads it to choose its language key
    /// prefix, so LoadData assigns it before building any rows.
    /// </summary>
    TypKultury typ;

    public frmDetailKina()
    {
      //
      // The InitializeComponent() call is required for Windows Forms designer support.
      //
      InitializeComponent();
                    
      // Clears the designer placeholder text so the labels stay blank until LoadData fills them.
      labNazev.Text = "";
      labNazevOriginal.Text = "";
    }

    void frmDetailKina_Load(object sender, EventArgs e)
    {
      // Moves the hidden button off-screen; it is still the form's CancelButton, so pressing
      // Escape still runs btnKonec_Click and closes the form.
      btnKonec.Left = -500;

      btnDetailNaWWW.Text = cApp.Lang.GetText("detail_bt_www");
      btnDiskuze.Text = cApp.Lang.GetText("detail_bt_diskuze");
      btnZavrit.Text = cApp.Lang.GetText("detail_btn_zavrit");
      
      // Runs once per Load and uses odkazy as it is at that moment, so links added by a later
      // LoadData call are not shown.
      LoadOdkazy();
    }

    protected override void LanguageImplements()
    {
      base.LanguageImplements();
    }
    
    /// <summary>
    /// Opens the URL stored in a toolbar button's Tag, but only if it is an absolute http or https
    /// address; any error, including a null Tag, is swallowed without a message.
    /// </summary>
    void OdkazyOnClick(object sender, EventArgs e)
    {
      ToolStripButton btn = (ToolStripButton)sender;
      
      try{
      
        string url = btn.Tag.ToString();
        if (JeWebovaAdresa(url))
          System.Diagnostics.Process.Start(url);
        
        
      } catch {}
    }
    
    /// <summary>
    /// Zabezpečuje načtění záznamu z tabulky zadanou podle idWebKina.
    /// </summary>
    /// <param name="idWebKina"></param>
    /// <param name="typ">Typ kultury - kino, divadlo atd. - podle toho se pak načte příslušná tabulka.</param>
    public void LoadData(string idWebKina, TypKultury typ)
    {
      // The connection is opened inside the try so the finally block closes it on every path,
      // including the not-found early return and exceptions, which are only logged.
      var S = new SqlString();
      
      try{
        S.Open();
        this.typ = typ;
        // The id serves as the window title until the record's name replaces it.
        this.Text = idWebKina;

        if (typ == TypKultury.kina)
        {
          string idPorad = ""; //pomocná proměnná pro načtení odkazů
          
          // Joins the schedule entry to its film description through id_porad; a null id is
          // searched as an empty string.
          string SQL = "SELECT * FROM kinaprogram LEFT JOIN kinaporady ON kinaprogram.id_porad=kinaporady.id_porad WHERE kinaprogram.id_web_program=@idWebProgram";
          System.Data.SqlServerCe.SqlCeCommand Command = new System.Data.SqlServerCe.SqlCeCommand(SQL, S.Conn);
          Command.Parameters.AddWithValue("@idWebProgram", idWebKina ?? "");
          System.Data.SqlServerCe.SqlCeDataReader SqlDataReader = Command.ExecuteReader();
          SmartDataReaderCE SqlData = new SmartDataReaderCE(SqlDataReader);
            
          string TempPath = cApp.TempCestaHtml();
          string img = "";
          cHTMLbuilder HTMLbuilder = new cHTMLbuilder();

          string body = cApp.Template.KinaDetail;
          string s = "";
          string bodyNew = "";
          
          bool dataNalezena = false;
          // Only the first matching row is used because the loop body ends with break;
          // dataNalezena records whether any row came back.
          while (SqlData.Read()) {
            dataNalezena = true;
              // Kept for the links query that runs after this loop.
              idPorad = SqlData.GetString("id_porad");
              this.Text = SqlData.GetString("nazev");
              labNazev.Text = SqlData.GetString("nazev");
              labNazevOriginal.Text = SqlData.GetString("orig_nazev");
              s = SqlData.GetString("motto");
              if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>motto:</td><td>" + s + "</td></tr>";
              s = GetTypPoraduKina(SqlData.GetString("typ"));
              if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>typ filmu:</td><td>" + s + "</td></tr>";
              
              
              // obrazek
              img = SqlData.GetString("obrazek");
              // Only the file name part of the stored path is looked up in cApp.PathPictures, so a
              // value such as "x/abc.jpg" becomes PathPictures + "abc.jpg"; a missing file gives
              // no image. The image appears only inside the short description row, so without
              // popisek it is not shown.
              if (img != "")
              {
                if (System.IO.File.Exists(cApp.PathPictures + System.IO.Path.GetFileName(img)))
                  img = "<img src='" + cApp.PathPictures + System.IO.Path.GetFileName(img) + "'>";
                else
                  img = "";
              }
              else
                  img = "";
              // popisek
              s = SqlData.GetString("popisek");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>krátký popis:</td><td><table border='0'><tr><td>" + s + "</td><td>" + img + "</td></tr></table></td></tr>";
              // popis
              s = SqlData.GetString("popis");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>popis:</td><td>" + s + "</td></tr>";
              // hodnoceni
              s = SqlData.GetString("hodnoceni");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>hodnocení:</td><td>" + s + ", hodnotilo " + SqlData.GetString("hodnotilo") + "</td></tr>";
              // hodnocení v hviezdičkách
              string stars = "";
              // Draws a ten-star bar: a rating of "7" gives 7 filled and 3 empty stars; a rating
              // above 10 gives no empty stars because a loop with a negative bound runs zero
              // times. The star row is appended only when the rating is non-empty.
              for (int i = 0; i < Function.StringToInt(s); i++)
                stars += "<img src='" + cApp.Template.GetPathFile(cTemplate.TemplateFileType.hvezda) + "' border='0' width='15' height='15' title='Hodnocení: " + s + " z 10'>";
              for (int i = 0; i < (10-Function.StringToInt(s)); i++)
                stars += "<img src='" + cApp.Template.GetPathFile(cTemplate.TemplateFileType.hvezdaOf) + "' border='0' width='15' height='15' title='Hodnocení: " + s + " z 10'>";
              if (s != "")
                  bodyNew += "<tr><td class='cs_nadpis'>hodnocení:</td><td>" + stars + "</td></tr>";
              // délka
              s = SqlData.GetString("delka");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>délka:</td><td>" + s + "</td></tr>";
              // země
              s = SqlData.GetString("zeme");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>země:</td><td>" + s + "</td></tr>";
              // režie
              s = SqlData.GetString("rezie");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>réžie:</td><td>" + s + "</td></tr>";
              // scénář
              s = SqlData.GetString("scenar");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>scénař:</td><td>" + s + "</td></tr>";
              // hudba
              s = SqlData.GetString("hudba");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>hudba:</td><td>" + s + "</td></tr>";
              // kamera
              s = SqlData.GetString("kamera");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>kamera:</td><td>" + s + "</td></tr>";
              // produkce
              s = SqlData.GetString("produkce");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>produkce:</td><td>" + s + "</td></tr>";
              // hrají
              s = SqlData.GetString("hraji");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>hraji:</td><td>" + s + "</td></tr>";
              
              s = SqlData.GetString("link_diskuze");
              // Each button is enabled only when its column holds a URL; a disabled button cannot
              // raise its Click handler.
              if(s == "")
                btnDiskuze.Enabled = false;
              else
              {
                  btnDiskuze.Enabled = true;
                  this.urlDiskuze = s;
              }
              
              s = SqlData.GetString("link");
              if(s == "")
                btnDetailNaWWW.Enabled = false;
              else
              {
                  btnDetailNaWWW.Enabled = true;
                  this.urlDetail = s;
              }
              
              break;
          }
          SqlData.Close();
          
          // With no matching row the user gets an error message and nothing is navigated, so the
          // browser stays blank; the finally block still closes the connection.
          if (!dataNalezena)
          {
            SqlDataReader.Close();
            MessageBox.Show(cApp.Lang.GetText("kina_detail_nenalezen"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          
          
          // načtení odkazů
          Command.CommandText = "select typ,url from KinaPoradyOdkazy WHERE id_porad=@idPorad";
          Command.Parameters.Clear();
          Command.Parameters.AddWithValue("@idPorad", idPorad ?? "");
          SqlData = new SmartDataReaderCE(Command.ExecuteReader());
          while(SqlData.Read())
          {
            odkazy.Add(new cPoradOdkaz(SqlData.GetString("typ"), SqlData.GetString("url")));
          }
          SqlData.Close();
          
            // The template's [BODY] placeholder receives the collected rows.
            body = body.Replace("[BODY]", bodyNew);

            SqlDataReader.Close();

            // The page is written to a temporary file and the browser loads it from that path.
            HTMLbuilder.SaveHTMLtoFile(body, TempPath);

            web.Navigate(TempPath);
        } // if kina
        
        else if (typ == TypKultury.divadla)
        {
          // The theatre branch follows the film branch with the divadla tables, but builds no star
          // bar, hides a rating or length of "0", loads no related links, and its type names come
          // from GetTypPoraduKina with the "divadla" prefix because this.typ is not kina.
          string SQL = "SELECT * FROM divadlaprogram LEFT JOIN divadlaporady ON divadlaprogram.id_porad=divadlaporady.id_porad WHERE divadlaprogram.id_web_program=@idWebProgram";
          System.Data.SqlServerCe.SqlCeCommand Command = new System.Data.SqlServerCe.SqlCeCommand(SQL, S.Conn);
          Command.Parameters.AddWithValue("@idWebProgram", idWebKina ?? "");
          System.Data.SqlServerCe.SqlCeDataReader SqlDataReader = Command.ExecuteReader();
          SmartDataReaderCE SqlData = new SmartDataReaderCE(SqlDataReader);
            
          string TempPath = cApp.TempCestaHtml();
          string img = "";
          cHTMLbuilder HTMLbuilder = new cHTMLbuilder();
          
          string body = cApp.Template.KinaDetail;
          string s = "";
          string bodyNew = "";
          
          bool dataNalezena = false;
          while (SqlData.Read()) {
                dataNalezena = true;
            
                this.Text = SqlData.GetString("nazev");
                labNazev.Text = SqlData.GetString("nazev");
                labNazevOriginal.Text = SqlData.GetString("orig_nazev");
              s = SqlData.GetString("motto");
              if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>motto:</td><td>" + s + "</td></tr>";
              s = GetTypPoraduKina(SqlData.GetString("typ"));
              if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>typ:</td><td>" + s + "</td></tr>";
              
              
              // obrazek
              img = SqlData.GetString("obrazek");
              if (img != "")
              {
                if (System.IO.File.Exists(cApp.PathPictures + System.IO.Path.GetFileName(img)))
                  img = "<img src='" + cApp.PathPictures + System.IO.Path.GetFileName(img) + "'>";
                else
                  img = "";
              }
              else
                  img = "";
              // popisek
              s = SqlData.GetString("popisek");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>krátký popis:</td><td><table border='0'><tr><td>" + s + "</td><td>" + img + "</td></tr></table></td></tr>";
              // popis
              s = SqlData.GetString("popis");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>popis:</td><td>" + s + "</td></tr>";
              // hodnoceni
              s = SqlData.GetString("hodnoceni");
                  // The rating row is hidden when the value is "0" or empty.
                  if ((s != "0") && (s != "") && (s != ""))
                    bodyNew += "<tr><td class='cs_nadpis'>hodnocení:</td><td>" + s + ", hodnotilo " + SqlData.GetString("hodnotilo") + "</td></tr>";
              // délka
              s = SqlData.GetString("delka");
                  if ((s != "") && (s != "0"))
                    bodyNew += "<tr><td class='cs_nadpis'>délka:</td><td>" + s + "</td></tr>";
              // země
              s = SqlData.GetString("zeme");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>země:</td><td>" + s + "</td></tr>";
              // režie
              s = SqlData.GetString("rezie");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>réžie:</td><td>" + s + "</td></tr>";
              // scénář
              s = SqlData.GetString("scenar");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>scénař:</td><td>" + s + "</td></tr>";
              // hudba
              s = SqlData.GetString("hudba");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>hudba:</td><td>" + s + "</td></tr>";
              // kamera
              s = SqlData.GetString("kamera");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>kamera:</td><td>" + s + "</td></tr>";
              // produkce
              s = SqlData.GetString("produkce");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>produkce:</td><td>" + s + "</td></tr>";
              // hrají
              s = SqlData.GetString("hraji");
                  if (s != "")
                    bodyNew += "<tr><td class='cs_nadpis'>hraji:</td><td>" + s + "</td></tr>";
              

              s = SqlData.GetString("link_diskuze");
              if(s == "")
                btnDiskuze.Enabled = false;
              else
              {
                  btnDiskuze.Enabled = true;
                  this.urlDiskuze = s;
              }
              
              s = SqlData.GetString("link");
              if(s == "")
                btnDetailNaWWW.Enabled = false;
              else
              {
                  btnDetailNaWWW.Enabled = true;
                  this.urlDetail = s;
              }
              
              break;
          }
          
          if (!dataNalezena)
          {
            SqlDataReader.Close();
            MessageBox.Show(cApp.Lang.GetText("kina_detail_nenalezen"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
            
            body = body.Replace("[BODY]", bodyNew);

            SqlDataReader.Close();

            HTMLbuilder.SaveHTMLtoFile(body, TempPath);

            web.Navigate(TempPath);
        }
        

      } catch(Exception e){
            // Errors go only to cApp.ErrLog; the user sees no message and the form keeps whatever
            // was filled in before the failure.
            cApp.ErrLog.AddLog(new ErrorHandler(e).GetErrorText());
      }
      finally{
            S.CloseConnection();
      }
    }
    
    #region ODKAZY

    /// <summary>
    /// Rebuilds the link panel from odkazy; clearing it first means repeated calls do not duplicate
    /// links, and tab indexes run from 1 in list order.
    /// </summary>
    void LoadOdkazy()
    {
      int i = 0;
      
      panelLinks.Controls.Clear();
      
      foreach(cPoradOdkaz o in odkazy)
      {
        i++;
        
        LinkLabel link = new LinkLabel();
        // A FlowLayoutPanel positions its children itself, so this location has no visible effect;
        // the margin below sets the spacing between links.
        link.Location = new Point(64, 0);
        link.TabIndex = i;
        link.TabStop = true;

        link.LinkBehavior = LinkBehavior.HoverUnderline;
        link.Font = cApp.Template.DetailLinkFont;
        link.LinkColor = cApp.Template.DetailLinkColor;
        link.Text = o.Name;
        link.Tag = o.Url;
        link.AutoSize = true;
        // This later assignment replaces the template colour set above, so every link is drawn
        // black.
        link.LinkColor = Color.Black;
        link.Margin = new Padding(3, 0, 10, 0);
        // The URL kept in Tag is read back by linkOdkaz_Click.
        link.Click += new EventHandler(linkOdkaz_Click);
        
        panelLinks.Controls.Add(link);
      }
      
      // The panel is docked to the top, and while hidden it takes no space above the browser.
      panelLinks.Visible = (odkazy.Count > 0);
    }
    
    /// <summary>
    /// Unlike the toolbar handlers, failures here are logged and also shown to the user in a
    /// message box.
    /// </summary>
    void linkOdkaz_Click(object sender, EventArgs e)
    {
      LinkLabel link = (LinkLabel)sender;
      
      try{
      
        string url = link.Tag.ToString();
        if (JeWebovaAdresa(url))
          System.Diagnostics.Process.Start(url);
        
      } catch(Exception ex) {
        cApp.Log.AddLog(new ErrorHandler(ex).GetErrorText());
          MessageBox.Show("Lik pořadu na www se nepovedlo zobrazit!\r\n" + ex.Message);
      }
    }
    


    /// <summary>
    /// Returns true only for an absolute URI with the http or https scheme; an empty string, a
    /// relative path or a file or mailto address returns false, so nothing is launched for them.
    /// </summary>
    private static bool JeWebovaAdresa(string url)
    {
      Uri uri;
      return Uri.TryCreate(url, UriKind.Absolute, out uri)
        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }

    #endregion


    void label1_Click(object sender, EventArgs e)
    {
        
    }
    
    /// <summary>
    /// Turns a type code into a comma-separated list of localized names, one per character: with
    /// this.typ set to kina, the code "ab" looks up "kina_typy_a" and "kina_typy_b" and joins the
    /// two texts with ", ". An empty code gives an empty string, and any culture type other than
    /// kina uses the "divadla" prefix.
    /// </summary>
    private string GetTypPoraduKina(string typ)
    {
            string sKult = "";
            string vystup = "";
            
            if (this.typ == TypKultury.kina)
            {
                sKult = "kina";
            }
            else
            {
                sKult = "divadla";
            }
            
            char[] Typ = typ.ToCharArray();
            
            for(int i = 0; i < Typ.Length; i++)
            {
                if (vystup.Length == 0)
                    vystup = cApp.Lang.GetText(sKult + "_typy_" + Typ[i]);
                else
                    vystup += ", " + cApp.Lang.GetText(sKult + "_typy_" + Typ[i]);
            }
            
            return vystup;
    }
    
    /// <summary>
    /// Works like GetTypPoraduKina but always uses the "divadla" prefix, whatever this.typ holds.
    /// </summary>
    private string GetTypPoraduDivadla(string typ)
    {
            string vystup = "";
            
            char[] Typ = typ.ToCharArray();
            
            for(int i = 0; i < Typ.Length; i++)
            {
                if (vystup.Length == 0)
                    vystup = cApp.Lang.GetText("divadla_typy_" + Typ[i]);
                else
                    vystup += ", " + cApp.Lang.GetText("divadla_typy_" + Typ[i]);
            }
            
            return vystup;
    }

    void btnZavrit_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    
    void btnDiskuze_Click(object sender, EventArgs e)
    {
      try{
      
        if (JeWebovaAdresa(this.urlDiskuze))
          System.Diagnostics.Process.Start(this.urlDiskuze);
        
      } catch {}
    }
    
    void btnDetailNaWWW_Click(object sender, EventArgs e)
    {
      try{
      
        if (JeWebovaAdresa(this.urlDetail))
          System.Diagnostics.Process.Start(this.urlDetail);
        
      } catch {}
    }
    
    /// <summary>
    /// Also reached through the Escape key, because the button is the form's CancelButton.
    /// </summary>
    void btnKonec_Click(object sender, EventArgs e)
    {
      this.Close();
    }

  }
}
