/*
 * Downloads TV listings, cinema and theatre programmes and pictures from the server, and writes
 * them into the local SQL Server CE database. The constructor runs the whole job in order: an
 * optional update check, TV days that are not complete yet, the station-limited TV request, cinema
 * and theatre data, and then refresh calls on cApp.Data. Each request authenticates with an MD5 of
 * the user name, the current key and the password. The three response parsers replace
 * cApp.posledniKlic with the first 32 characters of their file, so each request uses the key
 * returned by the previous response. Responses land in temp files that the parsers read and
 * delete. The parsers also fill the shared picture list seznamOdrazku, which the download methods
 * fetch and then clear.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using WelraNor.LanguageSources2;
using System.Text;
//SUB vyzkouší vše a načte neexistující TV stanice
//vypisuje chyby
//načítá všechnu TV: StahniDataTVStanic


namespace Belmerio
{
	/// <summary>
	/// Zajiδtuje staηenν dat
	/// </summary>
	public class cDataDownload
	{
		//pole pro uloχenν odkazυ na soubory pro staηenν
		private ArrayList seznamOdrazku;
		/// <summary>
		/// Set to zero in the constructor; nothing else in this class writes it.
		/// </summary>
		public int chyba;
		

		/// <summary>
		/// Passed to the forward-day completeness checks and later to StahniDataTVStanicPouze; this
		/// class never adds to it, so its contents come from cJeVseStazeno.
		/// </summary>
		private List<cStanicePouze> seznamStanicePouze = new List<cStanicePouze>();
		
		/// <summary>
		/// Creating the object performs the whole download; the constructor returns early after an
		/// accepted update or when povolenoStahovani is cleared.
		/// </summary>
		public cDataDownload(Autorization aut)
		{
			chyba=0;
			//pole pro odkazy na obrázky (stahují se jen pokud je stahování obrázků povoleno)
			seznamOdrazku=new ArrayList();
			
			//Kontrola novй verze
			if (cApp.ConfAutoUpdateCheck) //AutoUpdate
			{
				// Checks for an update at most every 5 days. For example, if the last check was 6
				// days ago, it runs now; if it was 2 days ago, it is skipped.
				if (cApp.ConfLastCheckVersion.AddDays(5)<DateTime.Now) //nebyla dφve 5 dnφ
				{
					AutoUpdate au=new AutoUpdate();
					AutoUpdate.ReturnValue ret=au.IsNewVersion();
					// Only the up-to-date result and a declined update record the check time; any
					// other result leaves the time unchanged, so the next run checks again.
					switch(ret)
					{
						case AutoUpdate.ReturnValue.AktualniVerze:
							cApp.ConfLastCheckVersion=DateTime.Now;
							break;
						case AutoUpdate.ReturnValue.ExistujeNove:
							if (MessageBox.Show(string.Format (cApp.Lang.GetText ("update_new"), au.NewVersion), cApp.ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)==DialogResult.Yes)
							{
								// Once an update starts, nothing is downloaded in this run.
								au.Update();
								return; //po aktualizaci se ukonδφ tato k¨d staηovαnν
							}
							cApp.ConfLastCheckVersion=DateTime.Now;
							break;
						default:
							break;
					}
					
				}
			}
			
			//Jinak pokraηuje ve staηovαnν
			
			//zjistφ, jakς obsah je potψeba staηovat

			//najdou se dnes chybϊjφcφ dny do budoucna
			cApp.Data.ZmenaStavu("hledam_chybejici_data");
			// Missing days are collected first and downloaded afterwards, so all checks finish
			// before the first TV request is sent.
			cJeVseStazeno jvs=new cJeVseStazeno();
			ArrayList chybejiciDny=new ArrayList();

			// Checks today and the following days based on the server clock. With dnyDopredu = 3
			// this checks day 0, +1 and +2; building a new DateTime from year, month and day drops
			// the time of day.
			for (int i=0;i<cApp.dnyDopredu;i++ )
			{
				DateTime temp=aut.casServeru.AddDays(i);
				if (!jvs.JeVseStazenoProdatumTV(new DateTime(temp.Year,temp.Month,temp.Day),seznamStanicePouze))
				{
					chybejiciDny.Add(new DateTime(temp.Year,temp.Month,temp.Day));
				}
			}
			// Past days are checked oldest first. With dnyZpet = 2 this checks -2 and then -1.
			// This check does not receive seznamStanicePouze.
			for (int i=cApp.dnyZpet;i>0;i--)
			{
				DateTime temp=aut.casServeru.AddDays(-i);
				if (!jvs.JeVseStazenoProdatumTV(new DateTime(temp.Year,temp.Month,temp.Day)))
				{
					chybejiciDny.Add(new DateTime(temp.Year,temp.Month,temp.Day));
				}
			}
			cApp.Data.ZmenaStavu("hledam_chybejici_data_konec");


			// Days are downloaded one at a time. povolenoStahovani is read after each day, so
			// clearing it stops the run once the current day has finished.
			foreach (DateTime chybejici in chybejiciDny)
			{
				StahniDataTVStanic(chybejici);
				cApp.Data.ZmenaDatum(chybejici);
				if (!cApp.povolenoStahovani) break;
			}
			// A stop also skips the station-limited, cinema and theatre downloads and the refresh
			// calls below.
			if (!cApp.povolenoStahovani) return;
			
			// The body is empty, so this call has no effect.
			ZkontrolujZmenyTVStanic();
			StahniDataTVStanicPouze(seznamStanicePouze);

			//stahuje kina a divadla
			if (cApp.ConfStahovatKina && (cApp.VynutitStazeniKultury||(cApp.ConfLastDownloadKina.AddHours(24)<DateTime.Now)))
			{
				StahniProgramKultura("kina");	
			}
			
			if (cApp.ConfStahovatDivadla && (cApp.VynutitStazeniKultury||(cApp.ConfLastDownloadDivadla.AddHours(24)<DateTime.Now)))
			{
				StahniProgramKultura("divadla");
			}
			
			
			// Runs after all imports, so both refreshes see the new data.
			cApp.Data.StahniDostupneStanice();
			cApp.Data.PrepocitejPravidelneUpozorneni();

			// An empty state clears the status shown during the download.
			cApp.Data.ZmenaStavu("");
		}
		private void ZkontrolujZmenyTVStanic()
		{
		}
		
		/// <summary>
		/// This overload fetches only cinemas, never theatres.
		/// </summary>
		public void StahniProgramKultura ()
		{
			StahniProgramKultura("kina");
		}
		/// <summary>
		/// Provede staηenν programu kin
		/// </summary>
		public void StahniProgramKultura (string tabulka)
		{
			//nejdφve staηenν pro kina
			cApp.Data.ZmenaStavu("stahuji_"+tabulka+"_start");
			// Each element is converted with ToString and used as the venue id in the request URL.
			ArrayList Kina=cApp.Data.LoadSeznamKin(tabulka);
			for (int i=0;i<Kina.Count;i++)
			{
				StahniKino(Kina[i].ToString(),tabulka);
			}
			// Show details are fetched only after every venue's programme has been imported.
			StahniPorady(tabulka);

			// The timestamp is stored only for the two known table names; the 24-hour check in the
			// constructor uses it.
			if (tabulka  == "kina") cApp.ConfLastDownloadKina=DateTime.Now;
			if (tabulka  == "divadla") cApp.ConfLastDownloadDivadla=DateTime.Now;
			cApp.Data.ZmenaStavu("stahuji_"+tabulka+"_konec");
		}

		public void StahniPorady(string tabulka)
		{
			//nejdφve staηenν pro kina
			ArrayList PoradyCelej;
			ArrayList Porady=new ArrayList();
			
			// Ids of the shows whose details should be requested, as returned by the data layer.
			PoradyCelej=cApp.Data.LoadSeznamPoraduKin(tabulka,true);

			//vytvoϊφ skupiny po 20 ks
			int pocet=0;
			string skupina="";
			for (int i=0;i<PoradyCelej.Count;i++)
			{
				// Traced through the code: counts 0 to 19 append 20 ids. The next id goes to the
				// else branch, which appends it and closes the group, so each closed group holds
				// 21 comma-terminated ids. Example: with 45 ids you get groups of 21 and 21, and a
				// remainder of 3.
				if(pocet<20)//20 zaϊφznutφ jednφm dotazem
				{
					skupina=skupina+ PoradyCelej[i] +",";
					pocet++;
				}
				else
				{
					pocet=0;
					skupina=skupina+PoradyCelej[i] +",";
					Porady.Add(skupina);
					skupina="";
				}
			}
			// Only picture names from this run's show files will be fetched below.
			seznamOdrazku.Clear();
			// The remainder group is always added; it is empty when the id count is a multiple of
			// 21 or when there are no ids.
			Porady.Add(skupina);

			string urlAdress="";
			if (tabulka == "divadla")
				urlAdress=cApp.DIVADLA_PORADY_ADRESS;
			else
				urlAdress=cApp.KINA_PORADY_ADRESS;
			for (int i=0;i<Porady.Count;i++)
			{
				// An empty group ends the request loop, so an empty id list sends no request.
				if (Porady[i].ToString()=="")
				{
					break;
				}
				//Konstrukce adresy (login+heslo)
				string pass=Autorization.MD5 (cApp.Username+cApp.posledniKlic+cApp.Password);
				string adr=urlAdress+"jmeno="+cDownload.UrlEncode(cApp.Username)+"&pass="+pass;
				adr=adr+"&porady="+Porady[i].ToString();
		
				//nazev souboru s nahodnym cislem
				Random rnd=new Random();
				// The name carries a random number from 0 to 999 under the system temp folder.
				string filename=Path.GetTempPath()+"daltedor_dat_"+rnd.Next(1000) +".tmp";
		
				//staenρ do souboru
				cApp.Down.GetUrlToFile(adr,filename);

				//provedenνzpracovanν pouze v pokud je soubor staenρ
				if (cApp.Down.LatestError=="")
				{
					ZpracujSouborPoradyKin(filename,tabulka);
				}
			}
			
			//stahovat obrκzky
			if (cApp.StahovatObrazky)
			{
				cApp.Data.ZmenaStavu("stahuji_obrazky_start");
				for (int i=0;i<seznamOdrazku.Count;i++)
				{
					cApp.Data.ZmenaStavu("stahuji_obrazky_"+i.ToString()+"_"+seznamOdrazku.Count);
					// Here the entries are full URLs. The local name is their last path part, and
					// empty entries and already existing files are skipped.
					if ((seznamOdrazku[i].ToString()!="")
						&&(!File.Exists(cApp.PathPictures + Path.GetFileName(seznamOdrazku[i].ToString()))))//pokud neexistuje soubor
					{
						cApp.Down.GetUrlToFile(seznamOdrazku[i].ToString(),cApp.PathPictures+Path.GetFileName(seznamOdrazku[i].ToString()));
					}
				}
				cApp.Data.ZmenaStavu("stahuji_obrazky_stop");
				seznamOdrazku.Clear();
			}
		
			SqlString s=new SqlString();
			try
			{
				s.Open();
				// Removes programme rows whose end time has passed, in the table named tabulka +
				// "program", for example "kinaprogram".
				SqlCeCommand cmd=new SqlCeCommand("DELETE FROM "+tabulka+"program WHERE datum_do < GETDATE()",s.Conn);
				cmd.ExecuteNonQuery();
			}
			finally
			{
				s.CloseConnection();
			}
		}
		/// <summary>
		/// Caps strings at 254 characters: a 300-character title is stored as its first 254, while
		/// a 10-character one is returned unchanged.
		/// </summary>
		private string upravna255(string t)
		{
			if (t.Length>254)return t.Substring(0,254);
			return t;
		}
		/// <summary>
		/// Naimportuje soubor pooaduKULTURA a jeho odkazy
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="tabulka"></param>
		/// <returns></returns>
		public bool ZpracujSouborPoradyKin (string filename, string tabulka)
		{
			//naΦtenν souboru je zde, aby se pak smazal
			string str=null;
			// The file is read completely before it is deleted; a read failure returns false and
			// leaves the file in place.
			try
			{
				//naΦtu obsah souboru
				Encoding encoding=Encoding.GetEncoding(cApp.FileCodePage);
				
				FileStream fs=new FileStream(filename, FileMode.Open);
				TextReader textReader=new StreamReader (fs,encoding);
				str=textReader.ReadToEnd();
				textReader.Close();
				fs.Close();
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze načíst soubor pořadů kin"));
				return false;
			}

			//Smaη soubor
			try	{File.Delete(filename);} catch (Exception ex){cApp.ErrLog.AddLog("Nelze smazat>"+ex.Message); return false;}
            
			// Fewer than 32 characters cannot hold the key, so the file is rejected before any
			// database work.
			if (str.Length<32)//poφkozenο data
			{
				return false;
			}
			//Aktualizace licence
			cApp.posledniKlic=str.Substring(0,32);
			// The 32-character key is followed by two more characters that are skipped. A file of
			// 32 to 34 characters leaves no records.
			str=str.Length>34?str.Substring(34):"";
			//Aktualizace klφΦe

			char c1=(char)19;
			char c2=(char)18;
			// Records are separated by character code 19 and fields within a record by code 18.
			string [] poleVystup=str.Split(c1);
			
			string [] vnitrniPriznaky;
			ArrayList pomocna=new ArrayList();

			string seznamodkazu="";

			SqlString s=new SqlString();
			try
			{
				s.Open();
				SqlCeCommand cmd=new SqlCeCommand();
				cmd.Connection=s.Conn;
				for (int i=0;i<poleVystup.Length;i++)
				{
					vnitrniPriznaky=poleVystup[i].Split(c2);

					// A record with fewer than 5 fields ends the whole loop, not just that record.
					if (vnitrniPriznaky.Length<5) break; //poslednν prvek????
					try
					{
						//odstranφm program
						cmd.Parameters.Clear();
						// Deleting by id first turns the following insert into a replace of the
						// show.
						cmd.CommandText="DELETE FROM "+tabulka+"porady WHERE id_porad=@id_porad";
						cmd.Parameters.Add("@id_porad",SqlDbType.NVarChar).Value=vnitrniPriznaky[0].ToString();
						cmd.ExecuteNonQuery();
						cmd.Parameters.Clear();

						// Cinema rows use field indexes 0 to 20, plus the optional 21 and 22;
						// index 7 is used only for klikaci.
						if (tabulka == "kina")
						{
						cmd.Parameters.Add("@id_porad",SqlDbType.NVarChar);
						cmd.Parameters.Add("@nazev",SqlDbType.NVarChar);
						cmd.Parameters.Add("@orig_nazev",SqlDbType.NVarChar);
						cmd.Parameters.Add("@popisek",SqlDbType.NVarChar);
						cmd.Parameters.Add("@popis",SqlDbType.NVarChar);
						cmd.Parameters.Add("@typ",SqlDbType.NVarChar);
						cmd.Parameters.Add("@zeme",SqlDbType.NVarChar);
						cmd.Parameters.Add("@link",SqlDbType.NVarChar);
						cmd.Parameters.Add("@hodnoceni",SqlDbType.NVarChar);
						cmd.Parameters.Add("@hodnotilo",SqlDbType.NVarChar);
						cmd.Parameters.Add("@obrazek",SqlDbType.NVarChar);
						cmd.Parameters.Add("@delka",SqlDbType.NVarChar);
						cmd.Parameters.Add("@motto",SqlDbType.NVarChar);
						cmd.Parameters.Add("@link_diskuze",SqlDbType.NVarChar);
						cmd.Parameters.Add("@rezie",SqlDbType.NVarChar);
						cmd.Parameters.Add("@scenar",SqlDbType.NVarChar);
						cmd.Parameters.Add("@hudba",SqlDbType.NVarChar);
						cmd.Parameters.Add("@kamera",SqlDbType.NVarChar);
						cmd.Parameters.Add("@produkce",SqlDbType.NVarChar);
						cmd.Parameters.Add("@hraji",SqlDbType.NVarChar);
						cmd.Parameters.Add("@zmena",SqlDbType.DateTime);
						cmd.Parameters.Add("@klikaci",SqlDbType.Int);
						cmd.Parameters.Add("@link_recenze",SqlDbType.NVarChar);
						cmd.Parameters.Add("@link_trailer",SqlDbType.NVarChar);

						cmd.Parameters["@id_porad"].Value=upravna255(vnitrniPriznaky[0].ToString());
						cmd.Parameters["@nazev"].Value=upravna255(vnitrniPriznaky[1].ToString());
						cmd.Parameters["@orig_nazev"].Value=upravna255(vnitrniPriznaky[2].ToString());						
						cmd.Parameters["@popisek"].Value=vnitrniPriznaky[3].ToString();
						cmd.Parameters["@popis"].Value=vnitrniPriznaky[4].ToString();
						cmd.Parameters["@typ"].Value=upravna255(vnitrniPriznaky[5].ToString());
						cmd.Parameters["@zeme"].Value=upravna255(vnitrniPriznaky[6].ToString());
						cmd.Parameters["@link"].Value=vnitrniPriznaky[8].ToString();
						cmd.Parameters["@hodnoceni"].Value=upravna255(vnitrniPriznaky[9].ToString());
						cmd.Parameters["@hodnotilo"].Value=upravna255(vnitrniPriznaky[10].ToString());
						cmd.Parameters["@obrazek"].Value=upravna255(vnitrniPriznaky[12].ToString());
						// The raw picture value is queued for the picture download in
						// StahniPorady.
						seznamOdrazku.Add(vnitrniPriznaky[12].ToString());
						cmd.Parameters["@delka"].Value=upravna255(vnitrniPriznaky[11].ToString());
						cmd.Parameters["@motto"].Value=upravna255(vnitrniPriznaky[13].ToString());
						cmd.Parameters["@link_diskuze"].Value=upravna255(vnitrniPriznaky[14].ToString());
						cmd.Parameters["@rezie"].Value=upravna255(vnitrniPriznaky[15].ToString());
						cmd.Parameters["@scenar"].Value=upravna255(vnitrniPriznaky[16].ToString());
						cmd.Parameters["@hudba"].Value=upravna255(vnitrniPriznaky[17].ToString());
						cmd.Parameters["@kamera"].Value=upravna255(vnitrniPriznaky[18].ToString());
						cmd.Parameters["@produkce"].Value=upravna255(vnitrniPriznaky[19].ToString());
						cmd.Parameters["@hraji"].Value=upravna255(vnitrniPriznaky[20].ToString());
						cmd.Parameters["@zmena"].Value=DateTime.Now;

						// The flag is inverted: field 7 equal to "1" stores 0, and any other
						// value, including empty, stores 1.
						if (vnitrniPriznaky[7].ToString()=="1") cmd.Parameters["@klikaci"].Value=0; else cmd.Parameters["@klikaci"].Value=1;
						
						// Records without fields 21 and 22 throw on indexing, and both links are
						// then stored as empty strings.
						try
						{
							cmd.Parameters["@link_recenze"].Value=upravna255(vnitrniPriznaky[21]);
							cmd.Parameters["@link_trailer"].Value=upravna255(vnitrniPriznaky[22]);
						}
						catch 
						{
							cmd.Parameters["@link_recenze"].Value="";
							cmd.Parameters["@link_trailer"].Value="";
						}


						// The target table is named literally here, not built from tabulka.
						cmd.CommandText="INSERT INTO kinaPorady (id_porad, nazev,orig_nazev,popisek,popis,typ,zeme,link,hodnoceni,hodnotilo,obrazek,delka,motto,link_diskuze,rezie,scenar,hudba,kamera,produkce,hraji,zmena,klikaci,link_trailer,link_recenze)  "
														+@"VALUES (@id_porad, @nazev,@orig_nazev,@popisek,@popis,@typ,@zeme,@link,@hodnoceni,@hodnotilo,@obrazek,@delka,@motto,@link_diskuze,@rezie,@scenar,@hudba,@kamera,@produkce,@hraji,@zmena,@klikaci,@link_trailer,@link_recenze)";
						
						// A failed insert is logged, and the record's link list below is still
						// processed.
						try
						{
							cmd.ExecuteNonQuery();
						}
						catch (Exception ex)
						{
							cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Chyba vložení záznamu kina"));
						}
													
	
						// Field 21 is used both as the review link above and as the encoded link
						// list processed below.
						seznamodkazu=vnitrniPriznaky.Length>21?vnitrniPriznaky[21]:"";
						
					}

					else if (tabulka == "divadla")
					{
						// Theatre rows fill fewer columns, trim every field and do not queue
						// pictures.
						cmd.Parameters.Add("@id_porad",SqlDbType.NVarChar);
						cmd.Parameters.Add("@nazev",SqlDbType.NVarChar);
						cmd.Parameters.Add("@orig_nazev",SqlDbType.NVarChar);
						cmd.Parameters.Add("@popisek",SqlDbType.NVarChar);
						cmd.Parameters.Add("@popis",SqlDbType.NVarChar);
						cmd.Parameters.Add("@typ",SqlDbType.NVarChar);
						cmd.Parameters.Add("@zeme",SqlDbType.NVarChar);
						cmd.Parameters.Add("@link",SqlDbType.NVarChar);
						cmd.Parameters.Add("@hodnoceni",SqlDbType.NVarChar);
						cmd.Parameters.Add("@hodnotilo",SqlDbType.NVarChar);
						cmd.Parameters.Add("@obrazek",SqlDbType.NVarChar);
						cmd.Parameters.Add("@delka",SqlDbType.NVarChar);
						cmd.Parameters.Add("@motto",SqlDbType.NVarChar);
						cmd.Parameters.Add("@zmena",SqlDbType.DateTime);

						cmd.Parameters["@id_porad"].Value=vnitrniPriznaky[0].ToString().Trim();
						cmd.Parameters["@nazev"].Value=vnitrniPriznaky[1].ToString().Trim();
						cmd.Parameters["@orig_nazev"].Value=vnitrniPriznaky[2].ToString().Trim();						
						// Descriptions over 4000 characters are cut to their first 3999.
						cmd.Parameters["@popisek"].Value=(vnitrniPriznaky[3].ToString().Trim().Length>4000)?vnitrniPriznaky[3].ToString().Trim().Substring(0,3999):vnitrniPriznaky[3].ToString().Trim();
						cmd.Parameters["@popis"].Value=(vnitrniPriznaky[4].ToString().Trim().Length>4000)?vnitrniPriznaky[4].ToString().Trim().Substring(0,3999):vnitrniPriznaky[4].ToString().Trim();
						cmd.Parameters["@typ"].Value=vnitrniPriznaky[5].ToString().Trim();
						cmd.Parameters["@zeme"].Value=vnitrniPriznaky[6].ToString().Trim();
						cmd.Parameters["@link"].Value=vnitrniPriznaky[8].ToString().Trim();
						cmd.Parameters["@hodnoceni"].Value=vnitrniPriznaky[9].ToString().Trim();
						cmd.Parameters["@hodnotilo"].Value=vnitrniPriznaky[10].ToString().Trim();
						cmd.Parameters["@obrazek"].Value=vnitrniPriznaky[12].ToString().Trim();
						cmd.Parameters["@delka"].Value=vnitrniPriznaky[11].ToString().Trim();
						cmd.Parameters["@motto"].Value=vnitrniPriznaky[13].ToString().Trim();
						cmd.Parameters["@zmena"].Value=DateTime.Now;
						cmd.Parameters.Add("@klikaci",SqlDbType.Int);
						// Same inversion as for cinemas: "1" stores 0, anything else stores 1.
						if (vnitrniPriznaky[7].ToString()=="1") cmd.Parameters["@klikaci"].Value=0; else cmd.Parameters["@klikaci"].Value=1;
						
						
						cmd.CommandText="INSERT INTO divadlaPorady (id_porad, nazev,orig_nazev,popisek,popis,typ,zeme,link,hodnoceni,hodnotilo,obrazek,delka,motto,zmena,klikaci)  "
							+"VALUES (@id_porad, @nazev,@orig_nazev,@popisek,@popis,@typ,@zeme,@link,@hodnoceni,@hodnotilo,@obrazek,@delka,@motto,@zmena,@klikaci)";
						try
						{
							cmd.ExecuteNonQuery();
						}
						catch (Exception ex)
						{
							cApp.ErrLog.AddLog((new ErrorHandler(ex)).GetErrorText("Chyba vložení záznamu kina"));
						}
					}
					else
					{
						// An unknown table name is only logged, and the link handling below still
						// runs with the current seznamodkazu.
						cApp.ErrLog.AddLog("Nebyla identifikována vstupní tabulka: "+tabulka);		
					}
										
					cmd.Parameters.Clear();
					
						//porovnαnν a aktualizace/vloϊenν novinky pro filmotek
					//pokud je vyplnϊna novinka

					if (seznamodkazu!="")
					{
						// Old links of the show are deleted before the new list is inserted.
						cmd.Parameters.Clear();
						cmd.CommandText= "DELETE FROM "+tabulka+@"PoradyOdkazy WHERE id_porad=@id_porad ";
						cmd.Parameters.Add("@id_porad",SqlDbType.NVarChar).Value=vnitrniPriznaky[0].ToString().Trim();
						cmd.ExecuteNonQuery();
						
						// Link entries are separated by code 17, and type and URL inside an entry
						// by code 16.
						string [] seznamoddelovacu=seznamodkazu.Split((char)17);
						string [] vnitrniOddelovac;
						cmd.Parameters.Add("@typ",SqlDbType.NVarChar);
						cmd.Parameters.Add("@url",SqlDbType.NVarChar);
						
						foreach (string odkaz in seznamoddelovacu)
						{
							vnitrniOddelovac=odkaz.Split((char)16);
							// Only entries with exactly two parts are inserted; an entry without a
							// separator, or with two, is skipped.
							if (vnitrniOddelovac.Length==2)
							{
								cmd.CommandText="INSERT INTO "+tabulka+"PoradyOdkazy (typ,url,id_porad) VALUES  (@typ,@url,@id_porad)";
								cmd.Parameters["@typ"].Value=vnitrniOddelovac[0];
								cmd.Parameters["@url"].Value=vnitrniOddelovac[1];
								cmd.ExecuteNonQuery();
							}
						}	
					}
					}
					catch(Exception exx)
					{
						// A failure in one record is logged and the loop moves on to the next
						// record.
						cApp.ErrLog.AddLog((new ErrorHandler(exx)).GetErrorText("tabulka>"+tabulka));
					}
				}
			}
			catch (Exception ex)
			{
				// Reached only for errors outside the per-record try, such as opening the
				// connection.
				cApp.ErrLog.AddLog ("Nelze zapsat KULTURNI pořad >"+ex.Message);
				return false;		
			}
			finally
			{
				// The connection is closed on every path, including the early false return.
				s.CloseConnection();
				s = null;
			}
			return true;
		}

		/// <summary>
		/// Stahuje poadav databazi
		/// </summary>
		/// <param name="idKina"></param>
		/// <param name="tabulka"></param>
		private void StahniKino (string idKina,string tabulka)
		{
			//Konstrukce adresy (login+heslo)
			string pass=Autorization.MD5 (cApp.Username+cApp.posledniKlic+cApp.Password);
			// Theatres use their own address; any other table name falls back to the cinema
			// address.
			string down_adress="";
			if (tabulka == "divadla")
				down_adress=cApp.DIVADLA_DOWN_ADRESS;
			else
				down_adress=cApp.KINA_DOWN_ADRESS;
			string adr=down_adress+"jmeno="+cDownload.UrlEncode(cApp.Username)+"&pass="+pass;
			// The parameter name is the table name itself, for example "&kina=12" or
			// "&divadla=12".
			adr=adr+"&"+tabulka+"="+idKina;
		
			//nazev souboru s nahodnym cislem
			Random rnd=new Random();
			string filename=Path.GetTempPath()+"daltedor_dat_"+rnd.Next(1000) +".tmp";
		
			//staenρ do souboru
			cApp.Down.GetUrlToFile(adr,filename);

			//provedenνzpracovanν pouze v pokud je soubor staenρ
			if (cApp.Down.LatestError=="")
			{
				// A failed download skips parsing, and the caller does not learn of it.
				ZpracujSouborProgramyKin(filename,tabulka);
			}
		}

		/// <summary>
		/// Naimportuje soubor PROGRAMU
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public bool ZpracujSouborProgramyKin (string filename, string tabulka)
		{
			//naΦtenν souboru je zde, aby se pak smazal
			string str=null;
			try
			{
				//naΦtu obsah souboru
				Encoding encoding=Encoding.GetEncoding(cApp.FileCodePage);
				
				FileStream fs=new FileStream(filename, FileMode.Open);
				TextReader textReader=new StreamReader (fs,encoding);
				str=textReader.ReadToEnd();
				textReader.Close();
				fs.Close();
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze načíst soubor programu kinsss"));
				return false;
			}

			//Smaη soubor
			try	{File.Delete(filename);} catch (Exception ex){cApp.ErrLog.AddLog("Nelze smazat>"+ex.Message); return false;}

			// Same header layout as the show file: a 32-character key, two skipped characters,
			// then records.
			if (str.Length<32)//poφkozenο data
			{
				return false;
			}
			//Aktualizace licence
			cApp.posledniKlic=str.Substring(0,32);
			str=str.Length>34?str.Substring(34):"";
			//Aktualizace klφΦe

			char c1=(char)19;
			char c2=(char)18;
			string [] poleVystup=str.Split(c1);
			
			string [] vnitrniPriznaky;
			ArrayList pomocna=new ArrayList();

			SqlString s=new SqlString();
			try
			{
				s.Open();
				SqlCeCommand cmd=new SqlCeCommand();
				cmd.Connection=s.Conn;
				// Parameters are created once; each record only overwrites their values.
				cmd.Parameters.Add("@id_web_program",SqlDbType.NVarChar);
				cmd.Parameters.Add("@id_web_kina",SqlDbType.NVarChar);
				cmd.Parameters.Add("@id_porad",SqlDbType.NVarChar);
				cmd.Parameters.Add("@datum_od",SqlDbType.DateTime);
				cmd.Parameters.Add("@datum_do",SqlDbType.DateTime);
				cmd.Parameters.Add("@cas",SqlDbType.NVarChar);
				cmd.Parameters.Add("@poznamka",SqlDbType.NText);
				cmd.Parameters.Add("@zmena",SqlDbType.DateTime);

				for (int i=0;i<poleVystup.Length;i++)
				{
					vnitrniPriznaky=poleVystup[i].Split(c2);

					// A record with fewer than 5 fields ends the loop.
					if (vnitrniPriznaky.Length<5) break; //poslednν prvek????

					try
					{
						cmd.Parameters["@id_web_program"].Value=vnitrniPriznaky[0];
						cmd.Parameters["@id_web_kina"].Value=vnitrniPriznaky[1];
						cmd.Parameters["@id_porad"].Value=vnitrniPriznaky[2];
						cmd.Parameters["@datum_od"].Value=Function.String2DateMySql(vnitrniPriznaky[3]);
						cmd.Parameters["@datum_do"].Value=Function.String2DateMySql(vnitrniPriznaky[4]);
						// A "|" list of times becomes a readable list: "17:30|20:00" is stored as
						// "17:30, 20:00".
						cmd.Parameters["@cas"].Value=vnitrniPriznaky[5].Replace("|",", ");
						cmd.Parameters["@poznamka"].Value=vnitrniPriznaky[6];
						cmd.Parameters["@zmena"].Value=Function.String2DateMySql(vnitrniPriznaky[7]);
						
						// An existing row with the same id is deleted first, so a download
						// replaces it instead of duplicating it.
						if (cApp.Data.ExistujeKinoProgram(vnitrniPriznaky[0], tabulka))
						{
							cmd.CommandText="DELETE FROM "+tabulka+"Program WHERE id_web_program=@id_web_program";
							cmd.ExecuteNonQuery();
						}

						cmd.CommandText="INSERT INTO "+tabulka+"Program (id_web_program,id_web_kina,id_porad,datum_od,datum_do,cas,poznamka, zmena ) VALUES   (@id_web_program,@id_web_kina,@id_porad,@datum_od,@datum_do,@cas,@poznamka, @zmena)";
						cmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						// A failing record is logged and the next one is tried.
						cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nepodařilo se nahrat pořady "+tabulka));    
					}
				}
			}
			catch(Exception ex)
			{
				cApp.ErrLog.AddLog ("Nelze zapsat KULTURNI program >"+ex.Message);
				return false;
			}
			finally
			{
				s.CloseConnection();
				s = null;
			}
			return true;
		}
		/// <summary>
		/// 	/// Stahne data TV stanic pro vsechny dostupne stanice
		/// </summary>
		/// <param name="pouzeTVstanice"></param>
		/// <returns></returns>
		private bool StahniDataTVStanicPouze(List<cStanicePouze> pouzeTVstanice)
		{
			cApp.Data.ZmenaStavu("stahuji_tv_pouze");
			//Získα kolika datα na serveru jsou uloϊeny stanice POUZE

			
			//najde zαkladnν seznam dat (bez duplicit) ze kterych je potψeba pro dalsφ richlejsφ stahovαni data nahrαt v jednom stahovacim dotazu
			//pro kaθdy den provede stahovacφ dotaz
			string filename;
			// Sized to the number of entries, which is the most distinct dates there can be;
			// unused slots stay null.
			string[] DatumyPouze=new string [pouzeTVstanice.Count];

			//najde datumy
			cStanicePouze rs;
			// Counts the distinct dates stored so far and is the next free slot.
			int d=0;
			for (int i=0;i<pouzeTVstanice.Count;i++)
			{
				rs=pouzeTVstanice[i];
				//vytvoϊit datum pouze pokud neexistuje
				if (!JeVPoli (DatumyPouze,rs.Datum.ToString()))
				{
					// The date string from ToString is the key both for duplicate detection and
					// for grouping below.
					DatumyPouze[d]=rs.Datum.ToString();
					d++;
				}
			}
			DateTime datum;
			string seznamStanicKtereMajiBytPouze="";
			for (int a=0;a<DatumyPouze.Length;a++)
			{
				// Null slots left over from duplicate dates are skipped.
				if ((DatumyPouze[a] != null)&&(DatumyPouze[a].Length>0))
				{
					datum=DateTime.Parse(DatumyPouze[a]);

					seznamStanicKtereMajiBytPouze="";
					for (int i=0;i<pouzeTVstanice.Count;i++)
					{
						rs=pouzeTVstanice[i];
						DateTime ssDatum=rs.Datum;
						// Entries match a date by comparing the same ToString form used as the
						// key.
						if (ssDatum.ToString()==DatumyPouze[a])//stejn datum -> je to stanice pouze daneho dne
						{
							// Example: entries (A, day 1), (B, day 1) and (C, day 2) give two
							// requests with pouze "A,B," and "C,".
							seznamStanicKtereMajiBytPouze=seznamStanicKtereMajiBytPouze+rs.Nazev+",";
						}
					}
				
				
					//Konstrukce adresy (login+heslo)
					string pass=Autorization.MD5 (cApp.Username+cApp.posledniKlic+cApp.Password);
					string adr=cApp.TVPROGRAM_SCRIP_DOWN+"jmeno="+cDownload.UrlEncode(cApp.Username)+"&pass="+pass;
					// Month and day are sent without zero padding, and the station list is
					// URL-encoded.
					adr=adr+"&datum="+datum.Year+"."+datum.Month+"."+datum.Day+"&pouze="+cDownload.UrlEncode(seznamStanicKtereMajiBytPouze);
		
					//nazev souboru s nahodnym cislem
					Random rnd=new Random();
					filename=Path.GetTempPath()+"daltedor_dat_"+rnd.Next(1000) +".tmp";
		
					//staenρ do souboru
					cApp.Down.GetUrlToFile(adr,filename);

					//provedenνzpracovanν pouze v pokud je soubor staenρ
					if (cApp.Down.LatestError=="")
					{
						cApp.Data.ZmenaStavu("stahuji_pouze_ok");
						ZpracujDataTvStanic(filename);
					}
					else
					{
						cApp.Data.ZmenaStavu("stahuji_pouze_err");
					}
					// Picture names gathered while parsing this date's file are fetched from
					// PICTURE_DOWN_ADRESS; existing files are skipped.
					if (cApp.StahovatObrazky) //STAHOVÁNÍ OBRÁZKŮ
					{
						cApp.Data.ZmenaStavu("stahuji_obrazky_start");
						for (int i=0;i<seznamOdrazku.Count;i++)
						{
							cApp.Data.ZmenaStavu("stahuji_obrazky_"+a.ToString()+"_"+seznamOdrazku.Count);
							if (!File.Exists(cApp.PathPictures + seznamOdrazku[i].ToString()))
							{
								cApp.Down.GetUrlToFile(cApp.PICTURE_DOWN_ADRESS+seznamOdrazku[i].ToString(),cApp.PathPictures+seznamOdrazku[i].ToString());
							}
						}
						cApp.Data.ZmenaStavu("stahuji_obrazky_stop");
						seznamOdrazku.Clear();
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Staheje TV stanice pro dany den a pripadne i obrazky
		/// </summary>
		/// <returns></returns>
		private bool StahniDataTVStanic(DateTime datum)
		{
			// Clearing first makes sure only pictures from this day's file are downloaded below.
			seznamOdrazku.Clear();
			cApp.Data.ZmenaStavu("stahuji_tv_"+datum.ToLongDateString());
			//Konstrukce adresy (login+heslo)
			string pass=Autorization.MD5 (cApp.Username+cApp.posledniKlic+cApp.Password);
			string adr=cApp.TVPROGRAM_SCRIP_DOWN+"jmeno="+cDownload.UrlEncode(cApp.Username)+"&pass="+pass;
			// One request per day, with the date as year.month.day without zero padding.
			adr=adr+"&datum="+datum.Year+"."+datum.Month+"."+datum.Day;
		
			//nazev souboru s nahodnym cislem
			Random rnd=new Random();
			string filename=Path.GetTempPath()+"daltedor_dat_"+rnd.Next(1000) +".tmp";
		
			//staenρ do souboru
			cApp.Down.GetUrlToFile(adr,filename);

			//provedenνzpracovanν pouze v pokud je soubor staenρ
			if (cApp.Down.LatestError=="")
			{
				cApp.Data.ZmenaStavu("zpracovavam_tv_"+datum.ToLongDateString());
				ZpracujDataTvStanic(filename);
				cApp.Data.ZmenaStavu("stahuji_tv_ok");
			}
			else
			{
				cApp.Data.ZmenaStavu("stahuji_tv_err");
			}
			// stahování OBRAZKZ
			//stahovat obrκzky
			if (cApp.StahovatObrazky)
			{
				cApp.Data.ZmenaStavu("stahuji_obrazky_start");
				for (int i=0;i<seznamOdrazku.Count;i++)
				{
					cApp.Data.ZmenaStavu("stahuji_obrazky_"+i.ToString()+"_"+seznamOdrazku.Count);
					if (!File.Exists(cApp.PathPictures + seznamOdrazku[i].ToString()))//pokud neexistuje soubor
					{
						// The entry is a bare file name, appended to the picture address and to
						// the local picture folder.
						cApp.Down.GetUrlToFile(cApp.PICTURE_DOWN_ADRESS+seznamOdrazku[i].ToString(),cApp.PathPictures+seznamOdrazku[i].ToString());
					}
				}
				cApp.Data.ZmenaStavu("stahuji_obrazky_stop");
				seznamOdrazku.Clear();
			}
			return true;
		} // eof StahniDataTVStanic
		
		/// <summary>
		/// Zpracuje stazene data TV stanic
		/// </summary>
		/// <param name="adress"></param>
		/// <returns></returns>
		private bool ZpracujDataTvStanic(string adress)
		{
			//docasna zlozka
			string tempDir=Path.GetDirectoryName(adress)+"\\~DALTEDOR\\";
			// Archives are written into a work folder next to the downloaded file, and unpacked
			// into its "un" subfolder.
			if (!Directory.Exists(tempDir))
			{
				try
				{
					Directory.CreateDirectory(tempDir);
				}
				catch (Exception ex)
				{
						cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze vytvořit dočasný adresář"));    
					return false;
				}
			}
			
			
			if (!Directory.Exists(tempDir+"un"))
			{
				try
				{
					Directory.CreateDirectory(tempDir+"un"); 
				}
				catch (Exception ex)
				{
					cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze vytvořit dočasný adresář"));    
					return false;
				}
			}
			
			try
			{
				FileStream fs=new FileStream(adress, FileMode.Open);
			
				
				// A length of 0 makes ReadFully start with a 32 KB buffer and grow it as needed.
				byte[] source=ReadFully(fs,0);	//celϊ m soubor

				byte[] licence=new byte[32];		//licence z 32byte presla doredu
				byte[] zdroj=new byte[source.Length-32];

				System.Array.Copy(source,0,licence,0,32);
				// The first 32 bytes become the new key, decoded with the system default encoding.
				cApp.posledniKlic=System.Text.Encoding.Default.GetString(licence);
				licence=null; //uvolnϋnν pole licence
				
				// Two bytes after the key are skipped, as in the text formats.
				System.Array.Copy(source,34,zdroj,0,source.Length-34);
				source=null; //uvolnϋnν pole source

				// i walks every byte; j counts bytes since the last marker; radekzacatek and
				// radekdelka hold the current segment's start and length.
				int i = 0; //index aktualniho znaku
				int j=0;  //index dosavadniho poctu znaku od zacatku aktualniho radku
				FileStream fs2 = null;
				int radekzacatek=0; //index zacatku aktualniho radky
				int radekdelka=0; //index_aktualniho radky_bez_konce_radku - index_aktualniho_radku_start
				int indexradkusouboru=0;
				foreach( byte b in zdroj )
				{
					// A five-byte marker ends each archive segment. A segment is written only when
					// its closing marker is reached.
					if ((b==35)&&(zdroj[i+1]==73) && (zdroj[i+2]==78) && (zdroj[i+3]==67) && (zdroj[i+4]==35))
					{
						byte[] obsahSouboru=new byte[j];
						// For the first marker at position 100, radekdelka is still 0, so bytes 0
						// to 99 are copied.
						radekzacatek=radekdelka;
						radekdelka=i-radekdelka;
						System.Array.Copy(zdroj,radekzacatek,obsahSouboru,0,radekdelka);
						
						fs2 = new FileStream(tempDir+indexradkusouboru+".zip", FileMode.Create);
						fs2.Write(obsahSouboru, 0, obsahSouboru.Length);
						fs2.Close();
						// Each segment is a zip archive. It is saved as a numbered file, unpacked
						// into "un", and deleted.
						UnZipFile(tempDir+indexradkusouboru+".zip",tempDir+"un"+@"\");
						System.IO.File.Delete(tempDir+indexradkusouboru+".zip");
						obsahSouboru=null;
						
						// The next segment starts right after the marker: for a marker at 100, it
						// starts at 105.
						radekdelka=i+5; //odysk celkove delky celeho radku, podle celkovych delek radku se pak dani radek nalezne z celeho dokumentu
						j=0;
						indexradkusouboru++;
					}
					j=j+1; //nakonci kazde iterace je zvysen o 1, v pripade novho radku bude znovu zacinat od nuly
					i=i+1;
				}

				fs.Close();
				
				// The downloaded file is removed after splitting; a failed delete is only logged.
				if (File.Exists(adress))
				{
					try
					{
						System.IO.File.Delete(adress);
					}
					catch (Exception ex)
					{
						cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nepodařilo se smazat tmp soubor TV stanic"));    							
					}    						
				}
				
				//docasny adresar pro rozbalene soubory
				string[] listFiles;
				// Every file in "un" is parsed. The parser deletes each one, so the folder is
				// emptied for the next run.
				listFiles=Directory.GetFiles(tempDir+"un"+@"\");
				
				//Nactee rozbalene soubory
				List<cPolozkaPoradTV> stanice=new List<cPolozkaPoradTV>();
				foreach (string f in listFiles)
				{
					// Each unpacked file is imported separately, one list per file.
					stanice = ZpracujDataTVStanicDoTridy(f);
					cApp.Data.AktualizujTVStanice(stanice);
				}
			}
			catch(Exception ex)
			{
				// Any failure in splitting or importing is logged, and the method still returns
				// true.
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText());    
			}
			return true;
		}



		/// <summary>
		/// Provede import dat poradu radia do tridy, tidy podle toho, jake radio to je, 
		/// </summary> 
		/// <returns>Seznam poradu</returns>
		private ArrayList ZpracujDataRadiaStanicDoTridy(string soubor)
		{
			// nejdφve se zφska datum z nßzvu souboru
			string temp=Path.GetFileNameWithoutExtension(soubor);
			// The file name must carry the date as yyyyMMdd starting at character 14.
			temp=temp.Substring(14,8); //v nazvu souboru je 14Βdφ mφsto, kde je datum
			
			DateTime DatumProradu;
			try
			{
				// A name whose date does not parse returns an empty list, and the file is not
				// read.
				DatumProradu=new DateTime(int.Parse( temp.Substring(0,4)),int.Parse( temp.Substring(4,2)),int.Parse( temp.Substring(6,2)));
				temp=null;
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze načíst datum ze souboru"));    
				return new ArrayList();
			}


			//naΦtenν souboru je zde, aby se pak smazal
			string str="";
			try
			{
				//naΦtu obsah souboru
				Encoding encoding=Encoding.GetEncoding(cApp.FileCodePage);
				
				FileStream fs=new FileStream(soubor, FileMode.Open);
				TextReader textReader=new StreamReader (fs,encoding);
				str=textReader.ReadToEnd();
				textReader.Close();
				fs.Close();
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze načíst soubor Radia stanic"));
			}
			try
			{
				File.Delete(soubor);
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText());    
			}

			//deklarace promenych
			char c1=(char)19;
			char c2=(char)18;
			char [] oddelovac1=new char[1]{c1};
			string [] priznaky;
			char [] oddelovac2=new char[1]{c2};
			ArrayList seznam=new ArrayList();
			

			// Same record and field separators as the TV format; radio records carry a group field
			// at index 2.
			foreach ( string priznakbezoddelovacniradku  in str.Split(oddelovac1))
			{
				priznaky=priznakbezoddelovacniradku.Split(oddelovac2);
				// A record with fewer than 5 fields ends the loop.
				if (priznaky.Length<5) break; //poslednν prvek????

				
				try
				{
					cPolozkaPoradRadia p=new cPolozkaPoradRadia();
					p.Datum=DatumProradu;
					p.Id=Function.StringToInt(priznaky[0]);//prevod na cislo
					p.Stanice=priznaky[1];
					p.Skupina=priznaky[2];
					p.CasOd=priznaky[3];
					p.CasDo=priznaky[4];
					p.Nazev=priznaky[5];
					p.Info1=priznaky[6];
					p.Info2=priznaky[7];
					p.Obr1=priznaky[8];
					p.Obr2=priznaky[9];
					p.Link=priznaky[10];
					p.Typ=priznaky[11];
					
					seznam.Add(p);
				}
				catch (Exception ex)
				{
					cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nepodařilo se nahrat pořad Radia"));    
				}
			}
			return seznam;
		}

		/// <summary>
		/// Provede import dat poradu do tridy
		/// </summary>
		/// <returns>Seznam poradu</returns>
		public List<cPolozkaPoradTV> ZpracujDataTVStanicDoTridy(string soubor)
		{
			// nejdφve se zφska datum z nßzvu souboru
			string temp=Path.GetFileNameWithoutExtension(soubor);
			// The file name must carry the date as yyyyMMdd starting at character 17; a shorter
			// name throws here, and the caller's catch handles it.
			temp=temp.Substring(17,8); //v nazvu souboru je 17Βdφ mφsto, kde je datum
			
			DateTime DatumProradu;
			try
			{
				// All programmes in the file get this date, which is taken from the name, not from
				// the contents.
				DatumProradu=new DateTime(int.Parse( temp.Substring(0,4)),int.Parse( temp.Substring(4,2)),int.Parse( temp.Substring(6,2)));
				temp=null;
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze načíst datum ze souboru"));    
				return new List<cPolozkaPoradTV>();
			}


			//naΦtenν souboru je zde, aby se pak smazal
			string str="";
			try
			{
				//naΦtu obsah souboru
				Encoding encoding=Encoding.GetEncoding(cApp.FileCodePage);
				
				FileStream fs=new FileStream(soubor, FileMode.Open);
				TextReader textReader=new StreamReader (fs,encoding);
				str=textReader.ReadToEnd();
				textReader.Close();
				fs.Close();
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nelze načíst soubor TV stanic"));
			}
			try
			{
				File.Delete(soubor);
			}
			catch (Exception ex)
			{
				cApp.ErrLog.AddLog("Nelze smazat>"+ex.Message);
			}
			

			char c1=(char)19;
			char c2=(char)18;
			char [] oddelovac1=new char[1]{c1};
			string [] priznaky;
			char [] oddelovac2=new char[1]{c2};
			List<cPolozkaPoradTV> seznam=new List<cPolozkaPoradTV>();
			cPolozkaPoradTV p;
			string[] odkazy; 
			string[] odkazy2;
			// Records are separated by code 19 and fields by code 18; a record with fewer than 5
			// fields ends the loop.
			foreach ( string priznakbezoddelovacniradku  in str.Split(oddelovac1))
			{
				priznaky=priznakbezoddelovacniradku.Split(oddelovac2);
				if (priznaky.Length<5)
				{
					break; //poslednν prvek????
				}
				
				try
				{
					p=new cPolozkaPoradTV();
					p.Datum=DatumProradu;
					// Fields 0 to 13 are required; a record with fewer of them throws, is logged
					// and is left out of the list.
					p.Id=Function.StringToInt(priznaky[0]);//prevod na cislo
					p.Stanice=		priznaky[1];
					p.CasOd=priznaky[2];
					p.CasDo=priznaky[3];
					p.Nazev=priznaky[4];
					p.Info1=priznaky[5];
					p.Info2=priznaky[6];
					p.STDZ=priznaky[7];
					p.Obr1=priznaky[8];
					p.Obr2=priznaky[9];
					p.Link=priznaky[10];
					p.Typ=priznaky[11];
					p.Hodnoceni=priznaky[12];
					p.ShowView=priznaky[13];
					// Fields 14 to 18 are optional; a missing one throws into the catch below.
					try
					{
						p.NazevOriginal=priznaky[14];;
						p.LinkRecenze=priznaky[15];
						p.LinkTrailer=priznaky[16];
						p.OdkazyZdroj=priznaky[17];
											
						//zarovnani poli z retezce
						p.Odkazy.Clear();
						if (p.OdkazyZdroj!="")
						{
							p.OdkazyZdroj.ToCharArray();
							// Links use the same encoding as in the show files: entries split on
							// code 17, type and URL split on code 16, and only two-part entries
							// are kept.
							odkazy=p.OdkazyZdroj.Split((char)17);
							foreach (string odkaz in odkazy)
							{
								
								odkazy2=odkaz.Split((char)16);
								if (odkazy2.Length==2)
								{
									p.Odkazy.Add(new cPoradOdkaz(odkazy2[0],odkazy2[1]));
								}

							}
							
						}

						// An empty field 18 leaves FilmID unchanged; a non-numeric value throws
						// into the catch below.
						if (priznaky[18]!="")
						{
							p.FilmID=int.Parse(priznaky[18]);
						}
					}
					catch (Exception)
					{
						// Fallback when the optional fields are missing: the original title
						// becomes the title, and a non-empty main link becomes the review link.
						p.NazevOriginal=p.Nazev;
						if (p.Link.Length>0)
						{
							p.LinkRecenze=p.Link;
						}

					}
					
					// Only the first picture is queued, and only when picture downloads are
					// enabled.
					if ((cApp.StahovatObrazky)&&(!p.Obr1.Equals("")))seznamOdrazku.Add(p.Obr1);
					
					seznam.Add(p);
				}
				catch (Exception ex)
				{
					cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Nepodařilo se nahrat pořad TV"));    
				}
			}
			return seznam;
		}
		
		/// <summary>
		/// Vyφade ZIP soubor do urφenΘho adresφe, pokud tento nenφ vytvoφisme ho
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="dir"></param>
		private void UnZipFile(string filename,string dir)
		{
			// Unzip
			try
			{
				//kontrola existence soubor se nevyuϊφvα, protoϊe se to vϊkrytu SAVE FILE DIALOG neθene
				if (!Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}

				// Reads the archive entry by entry; after GetNextEntry, Read returns that entry's
				// data.
				ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new
					ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(filename));
				ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;

				// The full target folder, with a trailing separator, is the prefix every extracted
				// path must have.
				string baseDir = Path.GetFullPath(dir);
				if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					baseDir += Path.DirectorySeparatorChar;
				}
				
				while ((theEntry = s.GetNextEntry())!= null) {
					string directoryName = Path.GetDirectoryName(dir+@"\");
   
					string fileName = Path.GetFileName(theEntry.Name);
   
					// create file
					if (fileName != String.Empty) {
						// Entries without a file name, such as folder entries, are skipped.
						string targetPath = Path.GetFullPath(dir+theEntry.Name);
						// An entry whose name leads outside the target folder, for example one
						// with "..", is logged and skipped.
						if (!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
						{
							cApp.ErrLog.AddLog("Neplatná cesta v ZIP souboru>"+theEntry.Name);
							continue;
						}
						FileStream streamWriter = File.Create(targetPath);
						// Entry data is copied in 2048-byte chunks until Read returns 0.
						int size = 2048;
						byte[] data = new byte[2048];
						while (true) 
						{
							size = s.Read(data, 0, data.Length);
							if (size > 0) {
								streamWriter.Write(data, 0, size);
							} 
							else {
								break;
							}
						}
						streamWriter.Close();
					}
				}
				s.Close();
			}
			catch (Exception ex)
			{
				// Any error is logged and ends extraction, so entries after the failing one are
				// not written.
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Chyba UnZipFile"));    
			}
		}
		
		/// <summary>
		/// Naϊte celΘ soubory datovΘho streamu
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="initialLength"></param>
		/// <returns></returns>
		public static byte[] ReadFully(Stream stream, int initialLength)
		{
			try
			{
				// If we've been passed an unhelpful initial length, just
				// use 32K.
				if (initialLength < 1)
				{
					// Example: with length 0 and a 40000-byte stream, the 32768-byte buffer fills
					// up, one more byte is read, the buffer doubles to 65536, reading continues,
					// and the result is trimmed to 40000 bytes.
					initialLength = 32768;
				}
				
				byte[] buffer = new byte[initialLength];
				int read=0;

				int chunk;
				byte[] buffer2;
				int nextByte;
				while ( (chunk = stream.Read(buffer, read, buffer.Length-read)) > 0)
				{
					read += chunk;

					// If we've reached the end of our buffer, check to see if there's
					// any more information
					if (read == buffer.Length)
					{

						// Reading one extra byte tells apart a stream that exactly fills the
						// buffer from one that has more data.
						nextByte = stream.ReadByte();

						// End of stream? If so, we're done
						if (nextByte==-1)
						{
							return buffer;
						}
						// Nope. Resize the buffer, put in the byte we've just
						// read, and continue
						buffer2 = new byte[buffer.Length*2];
						// The extra byte is stored right after the copied data, and read is
						// advanced past it.
						Array.Copy(buffer, buffer2, buffer.Length);
						buffer2[read]=(byte)nextByte;
						buffer = buffer2;
						read++;
					}
				}
				// Buffer is now too big. Shrink it.
				byte[] ret = new byte[read];
				// Trimmed to the bytes actually read.
				Array.Copy(buffer, ret, read);
				return ret;
			}
			catch (Exception ex)
			{
				// On error an empty array is returned, and the error is logged.
				cApp.ErrLog.AddLog ((new ErrorHandler(ex)).GetErrorText("Chyba ReadFully"));
				return new byte[0];
			}
		}
		
		/// <summary>
		/// Prohlmedϊvα stringovΘ pole, zda neobsahuje zadanou hodnotu
		/// </summary>
		/// <param name="pole"></param>
		/// <param name="hledany"></param>
		/// <returns></returns>
		private bool JeVPoli (string[] pole, string hledany)
		{
			// Linear search that skips null slots; an array with no match, or only nulls, returns
			// false.
			for (int i=0;i<pole.Length;i++)
			{
				if ((pole[i]!=null)&&(pole[i].Equals(hledany)))
				{
					return true;
				}
			}
			return false;
		}
	}
}
