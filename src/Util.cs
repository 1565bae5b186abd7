/*
 * Holds the session-wide services. The constructor loads the connection string from the settings
 * file or, failing that, from the settings dialog, then requires a login, and a cancelled dialog
 * ends the process. The database methods open their own connection and transaction through
 * PripojDb and release them through OdpojDb in a finally block; only writes commit. PisLog writes
 * a rotating text log under a lock, then makes a best-effort insert into tlog, which needs
 * FbConStr and the current user. Sifr and Desifr convert the stored password to and from a hex
 * token format, and RozlozCSV splits one delimited line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net;

using FirebirdSql.Data.FirebirdClient;

namespace SkladEvidence
{
  internal class Util
  {
    /// <summary>
    /// Replaced by the user that Login returns. KdoZmenil dereferences it, so it must not be null
    /// when PisLog reaches the database.
    /// </summary>
    private ClsUzivatel clsUzivatel = null;
    /// <summary>
    /// Held by PisLog around path setup, rotation and the write, so concurrent callers neither
    /// interleave lines nor rotate the file under each other.
    /// </summary>
    private object CSLog = new object();
    /// <summary>
    /// Filled lazily by the first PisLog call under %APPDATA%\SkladEvidence. sLogKopie receives the
    /// old log on rotation.
    /// </summary>
    private string sLog = "";
    private string sLogKopie = "";
    private string sLogDir = "";
    private string sFbConStr = "";

    /// <summary>
    /// A dialog that is not confirmed ends the process, using the current step number as the exit
    /// code. Any exception is rethrown with that step number prefixed. When the settings come from
    /// the dialog, they are saved only if the logged-in user is an admin.
    /// </summary>
    internal Util()
    {
      int iKde = 20100;
      Nastaveni frmNast = null;
      Login login = null;

      try
      {
        clsUzivatel = new ClsUzivatel();

        if (!NactiDtb())
        {
          iKde = 20101;
          frmNast = new Nastaveni(this);
          if (frmNast.ShowDialog() != DialogResult.OK)
          {
            iKde = 20102;
            Environment.Exit(iKde);
          }

          iKde = 20103;
          this.FbConStr = frmNast.FbConStr;

          login = new Login(this);
          iKde = 20104;
          if (login.ShowDialog() != DialogResult.OK) Environment.Exit(iKde);

          iKde = 20105;
          if (login.ShowDialog() != DialogResult.OK) Environment.Exit(iKde);

          clsUzivatel = login.ClsUziv;
          if (clsUzivatel.bAdmin) frmNast.UlozDtb();
        }
        else
        {
          login = new Login(this);
          iKde = 20106;
          if (login.ShowDialog() != DialogResult.OK) Environment.Exit(iKde);
          clsUzivatel = login.ClsUziv;
        }
      }
      catch (Exception ex)
      {
        throw new Exception("Util" + iKde.ToString() + ": " + ex.ToString());
      }
      finally
      {
        frmNast?.Dispose();
        login?.Dispose();
      }
    }

    internal ClsUzivatel ClsUziv
    {
      get { return clsUzivatel; }
    }

    /// <summary>
    /// Joins the non-empty title and name parts, each followed by a space, and trims the result.
    /// For example, login u1, surname X, first name Y and no titles give "u1 (X Y)"; a user with no
    /// name parts gives "u1 ()".
    /// </summary>
    internal string KdoZmenil
    {
      get { return (clsUzivatel.sLogin + " (" + (clsUzivatel.sTitulPredJmenem != "" ? clsUzivatel.sTitulPredJmenem + " " : "") + (clsUzivatel.sPrijmeni != "" ? clsUzivatel.sPrijmeni + " " : "") + (clsUzivatel.sJmeno != "" ? clsUzivatel.sJmeno + " " : "") + (clsUzivatel.sTitulZaJmenem != "" ? clsUzivatel.sTitulZaJmenem : "")).Trim() + ")"; }
    }

    internal string FbConStr { get { return sFbConStr; } set { sFbConStr = value; } }

    /// <summary>
    /// Each call opens a fresh connection and transaction, and the caller owns both. The caller
    /// must pass the command to OdpojDb even on failure, because pFbCmd may then hold an unopened
    /// connection.
    /// </summary>
    internal bool PripojDb(out FbCommand pFbCmd, out string pErr)
    {
      pErr = "";
      pFbCmd = null;

      try
      {
        pFbCmd = new FbCommand();
        pFbCmd.Connection = new FbConnection(FbConStr);
        pFbCmd.Connection.Open();
        pFbCmd.Transaction = pFbCmd.Connection.BeginTransaction();
        return true;
      }
      catch (Exception ex)
      {
        pErr = "PripojDb: Při připojování k databázi došlo k chybě: " + ex.ToString();
        return false;
      }
    }

    /// <summary>
    /// Rolls back while the transaction still reports a connection, so uncommitted work is
    /// discarded. Null arguments are tolerated.
    /// </summary>
    internal void OdpojDb(FbCommand pFbCmd, FbDataReader pFbRdr = null)
    {
      pFbRdr?.Close();
      if (pFbCmd?.Transaction?.Connection != null) pFbCmd.Transaction.Rollback();
      pFbCmd?.Connection?.Dispose();
    }

    /// <summary>
    /// Expects an XML DataSet next to the executable, with a table dtb of exactly one row holding
    /// server, cesta, uziv and heslo; heslo is in Sifr format. It returns false after showing the
    /// error when the file is missing, the row count is wrong, or a read or cast fails, which sends
    /// the constructor to the settings dialog.
    /// </summary>
    private bool NactiDtb()
    {
      int iKde = 20200;
      DataSet ds = new DataSet();

      string dtb = Application.StartupPath + "\\SkladEvidence.dtb";

      try
      {
        // nacti element dtb
        if (!File.Exists(dtb))
        {
          iKde = 20201;
          PisLog("NactiDtb " + iKde.ToString() + ": Nebyl nalezen soubor \"" + dtb + "\" s parametry pro připojení k databázi. Pro spuštění programu je nutné parametry zadat.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        iKde = 20202;
        ds.ReadXml(dtb);
        iKde = 20203;
        if (!ds.Tables.Contains("dtb") || ds.Tables["dtb"].Rows.Count != 1)
        {
          iKde = 20004;
          PisLog("NactiDtb " + iKde.ToString() + ": Soubor \"" + dtb + "\" s parametry pro připojení k databázi neobsahuje tabulku \"Dtb\" nebo tabulka neobsahuje právě jeden řádek. Pro spuštění programu je nutné parametry zadat.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        FbConnectionStringBuilder conStrBldr = new FbConnectionStringBuilder();
        conStrBldr.DataSource = (string)ds.Tables["dtb"].Rows[0]["server"];
        conStrBldr.Database = (string)ds.Tables["dtb"].Rows[0]["cesta"];
        conStrBldr.UserID = (string)ds.Tables["dtb"].Rows[0]["uziv"];
        conStrBldr.Password = Desifr((string)ds.Tables["dtb"].Rows[0]["heslo"]);
        this.FbConStr = conStrBldr.ToString();
        return true;
      }
      catch (Exception ex)
      {
        PisLog("NactiDtb " + iKde.ToString() + ": Při načítání parametrů pro připojení k databázi ze souboru \"" + dtb + "\" došlo k chybě. Pro spuštění programu je nutné parametry zadat." + Environment.NewLine + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      finally
      {
        ds.Dispose();
      }
    }

    /// <summary>
    /// Produces four-hex-digit tokens in this order: two random keys, the length XOR key 0, the
    /// padding count XOR key 1, random padding, then each character XOR the key chosen by its index
    /// parity. Padding fills the space before the count token up to 48 digits. For example, "ab"
    /// makes 20 digits, 7 padding tokens reach 48, and the count token brings the total to 52.
    /// Random keys make each call's output differ.
    /// </summary>
    internal string Sifr(string pText)
    {
      char[] Klic = new char[2];
      int i, iPocDel;
      char ch;
      StringBuilder sb;
      Random r = new Random();

      sb = new StringBuilder();
      Klic[0] = Klic[1] = (char)0;

        Klic[0] = (char)r.Next(0x01, 0xFFFF);
        Klic[1] = (char)r.Next(0x01, 0xFFFF);
        sb.Append(this.CharToHexStr(Klic[0]) + this.CharToHexStr(Klic[1]));

      ch = (char)pText.Length;
      sb.Append(this.CharToHexStr((char)(ch ^ Klic[0])));
      iPocDel = sb.Length;

      for (i = 0; i < pText.Length; i++)
        sb.Append(this.CharToHexStr((char)(pText[i] ^ Klic[i % 2]))); 

      ch = (char)0;

      while (sb.Length < 48)
      {
        sb.Insert(iPocDel, this.CharToHexStr((char)r.Next(0x01, 0xFFFF)));
        ch++;
      }

      sb.Insert(iPocDel, this.CharToHexStr((char)(ch ^ Klic[1])));

      return sb.ToString();
    }

    /// <summary>
    /// Tokens 0 to 3 give the keys, the length Delka and the padding count Poc. From token 4 on,
    /// the read position is shifted by Poc, and i%2 still selects Sifr's key. In the "ab" example,
    /// Delka 2 and Poc 7 make i=4 and 5 read tokens 11 and 12, and the loop stops at 6. Input that
    /// is too short, not a multiple of 4, of the wrong decoded length or that throws yields an
    /// empty string.
    /// </summary>
    internal string Desifr(string pText)
    {
      char[] Klic = new char[2];
      List<char> lt = new List<char>();
      int i, j;
      StringBuilder sb;
      ushort Delka = 65535;
      ushort Poc = 0;
      string Zprava = "";

      if (pText.Length < 12 || pText.Length % 4 != 0) return Zprava;

      sb = new StringBuilder();
      try
      {
        for (i = 0; i < pText.Length / 4 && i < Delka + 4; i++)
        {
          lt.Clear();
          for (j = (i + Poc) * 4; j < (i + Poc) * 4 + 4; j++) lt.Add(pText[j]);

          switch (i)
          {
            case 0:
                Klic[0] = this.StrHexToChar(lt.ToArray());
              break;
            case 1:
                Klic[1] = this.StrHexToChar(lt.ToArray());
              break;
            case 2:
                Delka = (ushort)(this.StrHexToChar(lt.ToArray()) ^ Klic[0]);
              break;
            case 3:
                Poc = (ushort)(this.StrHexToChar(lt.ToArray()) ^ Klic[1]);
              break;
            default:
              sb.Append((char)(this.StrHexToChar(lt.ToArray()) ^ Klic[i % 2]));
              break;
          }
        }

        Zprava = sb.ToString();
        if (Zprava.Length != Delka) Zprava = "";
      }
      catch
      {
        Zprava = "";
      }

      return Zprava;
    }

    /// <summary>
    /// Reads up to four digits, most significant first, and ignores the rest. For example, "0041"
    /// gives 0x41.
    /// </summary>
    private char StrHexToChar(char[] pStr)
    {
      int i, iPocet;
      char Zn = (char)0;

        iPocet = Math.Min(4, pStr.Length);

      for (i = 0; i < iPocet; i++)
          Zn += (char)(this.HexToByte(pStr[i]) << (iPocet - i - 1) * 4);

      return Zn;
    }

    /// <summary>
    /// Case-insensitive; a non-hex character counts as 0 instead of failing.
    /// </summary>
    private byte HexToByte(char pZnak)
    {
      char Zn = char.ToUpper(pZnak);

      if (Zn >= '0' && Zn <= '9')
      {
        return (byte)((byte)Zn - (byte)'0');
      }
      else if (Zn >= 'A' && Zn <= 'F')
      {
        return (byte)(((byte)Zn - (byte)'A') + 10);
      }
      return 0;
    }

    /// <summary>
    /// Always returns four uppercase digits, high byte first. For example, 'A' becomes "0041".
    /// </summary>
    private string CharToHexStr(char pZnak)
    {
      StringBuilder sb = new StringBuilder();
      byte Bt;

      Bt = (byte)(pZnak >> 8);
      sb.Append(Bt.ToString("X2"));
      Bt = (byte)(pZnak & 0xFF);
      sb.Append(Bt.ToString("X2"));
      return sb.ToString();
    }

    /// <summary>
    /// When pZprava is set, the message box is shown first and its answer is appended to the logged
    /// text. Returns that answer, or DialogResult.None when no box was shown.
    /// </summary>
    internal DialogResult PisLog(string pText, bool pZprava, MessageBoxButtons pMsgButton = MessageBoxButtons.OK, MessageBoxIcon pMsgIcon = MessageBoxIcon.Error)
    {
      int iKde = 20300;

      StreamWriter sw = null;
      FileInfo fr = null;
      FbCommand cmd = null;
      string err;
      string sIPadresa = "";
      string TypLogu;

      DialogResult result = DialogResult.None;
      if (pZprava)
      {
        result = MessageBox.Show(pText, "SkladEvidence", pMsgButton, pMsgIcon);
        pText += Environment.NewLine + " Odpověď: " + result.ToString();
      }

      // Up to ten attempts, 10 ms apart; setting j to 10 after a successful write ends the loop.
      // If the last attempt fails and pZprava is set, the error box result is returned and the
      // database insert is skipped.
      for (int j = 0; j < 10; j++)
      {
        try
        {
          try
          {
            Monitor.Enter(CSLog);
            iKde = 20301;
            if (string.IsNullOrEmpty(sLog) || string.IsNullOrEmpty(sLogKopie) || string.IsNullOrEmpty(sLogDir))
            {
              iKde = 20302;
              sLogDir = Environment.GetEnvironmentVariable("appdata") + "\\SkladEvidence";
              iKde = 20303;
              if (!Directory.Exists(sLogDir)) Directory.CreateDirectory(sLogDir);
              iKde = 20304;
              sLog = sLogDir + "\\SkladEvidence.log";
              sLogKopie = sLogDir + "\\SkladEvidence.zal";
            }

            iKde = 20305;
            if (File.Exists(sLog))
            {
              fr = new FileInfo(sLog);
              iKde = 20306;
              // Past one million bytes, the log replaces the backup and the write below starts a
              // new file.
              if (fr.Length > 1000000)
              {
                iKde = 20307;
                File.Delete(sLogKopie);
                iKde = 20308;
                File.Move(sLog, sLogKopie);
              }
            }

            try
            {
              iKde = 20309;
              sw = new StreamWriter(sLog, true, Encoding.GetEncoding(1250));
              iKde = 20310;
              sw.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + ": " + pText);
              j = 10;
            }
            finally
            {
              if (sw != null)
              {
                sw.Close();
                sw.Dispose();
              }
            }
          }
          finally
          {
            Monitor.Exit(CSLog);
          }
        }
        catch (Exception ex)
        {
          if (pZprava && j == 9)
          {
            return MessageBox.Show("PisLog" + iKde.ToString() + ": " + ex.ToString(), "PisLog", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          System.Threading.Thread.Sleep(10);
        }
      }

      try
      {
        // Without a usable FbConStr, PripojDb fails and the entry stays in the file only. Any
        // failure is swallowed.
        if (PripojDb(out cmd, out err))
        {
          IPHostEntry hp = Dns.GetHostEntry(Dns.GetHostName());
          foreach (IPAddress adr in hp.AddressList)
          {
            if (adr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) // nejprve IP4 adresa, pak IP6 adresa
            {
              sIPadresa = adr.ToString();
              break;
            }
          }

          // With no IPv4 or IPv6 address, an empty string is stored.
          if (sIPadresa == "")
          {
            foreach (IPAddress adr in hp.AddressList)
            {
              if (adr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
              {
                sIPadresa = adr.ToString();
                break;
              }
            }
          }

          // Aliases with the same value, such as Hand for Error, map the same way; None becomes O.
          switch (pMsgIcon)
          {
            case MessageBoxIcon.Information:
              TypLogu = "I"; break;
            case MessageBoxIcon.Error:
              TypLogu = "E"; break;
            case MessageBoxIcon.Question:
              TypLogu = "Q"; break;
            case MessageBoxIcon.Warning:
              TypLogu = "W"; break;
            default:
              TypLogu = "O"; break;
          }

          cmd.CommandText = "insert into tlog (IPADRESA, UZIVATEL, POCITAC, TYP, TEXT) values (@IPADRESA, @UZIVATEL, @POCITAC, @TYP, @TEXT)";
          cmd.Parameters.Add("@ipadresa", FbDbType.VarChar, 50).Value = sIPadresa;
          cmd.Parameters.Add("@uzivatel", FbDbType.VarChar, 200).Value = this.KdoZmenil;
          cmd.Parameters.Add("@pocitac", FbDbType.VarChar, 100).Value = Environment.MachineName;
          cmd.Parameters.Add("@typ", FbDbType.Char, 1).Value = TypLogu;
          cmd.Parameters.Add("@text", FbDbType.VarChar, 32000).Value = pText;
          cmd.ExecuteNonQuery();

          // Needed because OdpojDb rolls back whatever is left open.
          cmd.Transaction.Commit();
        }
      }
      catch
      {
        // pokud nejde zalogovat chybu do databaze, tak to nevadi, zaloguje se aspon do txt
      }
      finally
      {
        OdpojDb(cmd);
      }

      return result;
    }


    /// <summary>
    /// The name is upper-cased, so lookups ignore case. A missing row still returns true with an
    /// empty value; false means a connection or query error described in pErr.
    /// </summary>
    internal bool NactiHodnotu(int pIdUziv, string pNazev, out string pHodnota, out string pErr)
    {
      FbCommand cmd = null;
      FbDataReader dtr = null;
      pHodnota = pErr = "";

      try
      {
        if (!PripojDb(out cmd, out string err)) { pErr = "NactiHodnotu: " + err; return false; }
        cmd.CommandText = "select hodnota from tnastaveni where iduziv = @iduziv and nazev = @nazev";
        cmd.Parameters.Add("@iduziv", FbDbType.Integer).Value = pIdUziv;
        cmd.Parameters.Add("@nazev", FbDbType.VarChar, 100).Value = pNazev.ToUpper();
        dtr = cmd.ExecuteReader();
        if (dtr.Read()) pHodnota = dtr.GetString(dtr.GetOrdinal("hodnota"));

        return true;
      }
      catch (Exception ex)
      {
        pErr = "NactiHodnotu: " + ex.ToString();
        return false;
      }
      finally
      {
        OdpojDb(cmd, dtr);
      }
    }

    /// <summary>
    /// Upserts on (iduziv, nazev) with the name upper-cased as NactiHodnotu expects, stamps
    /// kdozmenil with KdoZmenil, and commits.
    /// </summary>
    internal bool ZapisHodnotu(int pIdUziv, string pNazev, string pHodnota, out string pErr)
    {
      FbCommand cmd = null;
      pErr = "";

      try
      {
        if (!PripojDb(out cmd, out string err)) { pErr = "ZapisHodnotu: " + err; return false; }
        cmd.CommandText = "update or insert into tnastaveni (iduziv, nazev, hodnota, kdozmenil) values (@iduziv, @nazev, @hodnota, @kdozmenil) matching (iduziv, nazev)";
        cmd.Parameters.Add("@iduziv", FbDbType.Integer).Value = pIdUziv;
        cmd.Parameters.Add("@nazev", FbDbType.VarChar, 100).Value = pNazev.ToUpper();
        cmd.Parameters.Add("@hodnota", FbDbType.VarChar, 8000).Value = pHodnota;
        cmd.Parameters.Add("@kdozmenil", FbDbType.VarChar, 200).Value = this.KdoZmenil;
        cmd.ExecuteNonQuery();
        cmd.Transaction.Commit();
        return true;
      }
      catch (Exception ex)
      {
        pErr = "ZapisHodnotu: " + ex.ToString();
        return false;
      }
      finally
      {
        OdpojDb(cmd);
      }
    }

    /// <summary>
    /// Splits on ';' or ',' outside quotes. A single quote toggles quoting and is dropped, and a
    /// doubled quote yields one literal quote. For example, a;"b;c";"d""e" gives a, b;c and d"e. A
    /// trailing separator adds an empty last field.
    /// </summary>
    internal string[] RozlozCSV(string pRadek)
    {
      int i;
      bool bApo = false;
      StringBuilder sb = new StringBuilder();
      List<string> lt = new List<string>();
      for (i = 0; i < pRadek.Length; i++)
      {
        if (pRadek[i] == '\"' && (i == pRadek.Length - 1 || pRadek[i + 1] != '\"'))
        {
          bApo = !bApo;
        }
        else if (!bApo && (pRadek[i] == ';' || pRadek[i] == ','))
        {
          lt.Add(sb.ToString());
          sb.Clear();
        }
        else
        {
          sb.Append(pRadek[i]);
          if (pRadek[i] == '\"' && pRadek[i + 1] == '\"') i++;
        }
      }
      lt.Add(sb.ToString());
      return lt.ToArray();
    }
  }
}
