/*
 * Copies the contents of one OLE DB database (the strDSN1 connection, used as the source) into
 * another (the mainSQL connection, used as the target) when button4 is clicked. The source's
 * version number is read from Gongsi into the banbenhao field first, and every later step picks
 * its SELECT column list, its INSERT column list and the source ordinals it reads by comparing
 * banbenhao against fixed thresholds. The tables are processed in order: danwei, guige, pinming,
 * then chengzhong. The first three are cleared in the target before copying; chengzhong rows are
 * appended. Each row becomes a fresh command whose values are bound through AddParam, so the order
 * of AddParam calls in each concatenation must match the order of the INSERT's columns.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
namespace JALBELIO
{
    public partial class Banbenshengji : ImeForm
    {
        /// <summary>
        /// Handles the copy from start to finish. Only the version read and the chengzhong copy
        /// show a message to the user. Failures in the danwei, guige and pinming steps are
        /// swallowed, and control moves on to the next table.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Any exception that escapes the inner handlers, such as int.Parse or setting the
            // progress bar's Maximum, ends the click silently through the empty catch at the
            // bottom.
            try
            {
                try
                {
                    string sqlxx2 = "select banbenhao from Gongsi";
                    OleDbConnection conn99099 = new OleDbConnection(strDSN1);
                    OleDbCommand myCommand99099 = new OleDbCommand(sqlxx2, conn99099);
                    conn99099.Open();
                    OleDbDataReader sdr99099;
                    sdr99099 = myCommand99099.ExecuteReader();
                    // If Gongsi has several rows, the last row read wins. If it has none, or the
                    // value fails to parse, the surrounding catch reports the error and the copy
                    // stops before any table is touched.
                    bool youbanben = false;
                    while (sdr99099.Read())
                    {
                        // double.Parse uses the current culture. A stored "10.38" becomes 10.38
                        // where '.' is the decimal separator, and every version comparison below
                        // depends on that number.
                        banbenhao = double.Parse(sdr99099.GetValue(0).ToString());
                        youbanben = true;
                    }
                    sdr99099.Close();
                    conn99099.Close();
                    if (!youbanben)
                    {
                        throw new InvalidOperationException();
                    }
                }
                catch
                {
                    MessageBox.Show("读取旧数据库版本号失败！");
                    return;
                }


                try
                {
                    // The source column list depends on the version. Below 10.31 it falls back to
                    // SELECT *, so the ordinals read by the INSERT branches follow the physical
                    // column order of the source table. Ordinal 0 (id) is read in every case but
                    // never inserted.
                    string sqlsent1 = "select * from danwei";
                    // Example: banbenhao 10.40 takes this branch and reads 33 columns, ordinals 0
                    // to 32, with diqu last at ordinal 32.
                    if (banbenhao >= 10.38)
                    {
                        sqlsent1 = "select id,danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,leibie,diqu from danwei";
                    }
                    else if (banbenhao >= 10.36)
                    {
                        // For 10.36 up to but not including 10.38, the list ends at leibie
                        // (ordinal 31), and diqu is not read.
                        sqlsent1 = "select id,danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,leibie from danwei";
                    }
                    else if (banbenhao >= 10.31)
                    {
                        // For 10.31 up to but not including 10.36, the list ends at bianhao, so
                        // the valid ordinals are 0 to 30.
                        sqlsent1 = "select id,danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao from danwei";
                    }
                    // conn88 keeps the source reader open for the whole loop, while the inserts go
                    // through a second connection (conn881) to the target.
                    OleDbConnection conn88 = new OleDbConnection(strDSN1);
                    OleDbCommand myCommand88 = new OleDbCommand(sqlsent1, conn88);
                    conn88.Open();
                    OleDbDataReader sdr;
                    sdr = myCommand88.ExecuteReader();
                    OleDbConnection conn881 = new OleDbConnection(mainSQL);
                    // Clears the target table except rows whose danweiname is '√', so those rows
                    // survive the copy next to the imported ones.
                    string sqlsent881 = "delete from danwei where danweiname <> '√'";
                    OleDbCommand myCommand881 = new OleDbCommand(sqlsent881, conn881);
                    conn881.Open();
                    // The delete runs before any insert. If an insert later throws, the target is
                    // left partly filled, and the catch below runs its own delete before copying
                    // again.
                    string sqlsent89 = ""; myCommand881.ExecuteNonQuery();
                    while (sdr.Read())
                    {
                        // A new command is created for each row because AddParam appends to the
                        // command's parameter list. Reusing one command would carry earlier rows'
                        // parameters forward, and the placeholders would bind to the wrong values.
                        OleDbCommand myCommand8 = conn881.CreateCommand();
                        // The INSERT branch is chosen by its own set of thresholds, which differ
                        // from the SELECT thresholds above. A version must satisfy both for the
                        // ordinals read here to exist in the reader.
                        if (banbenhao >= 10.42)
                        {
                            // For 10.42 and above, all 32 data columns are copied one to one from
                            // ordinals 1 to 32. leibie comes from ordinal 31 and diqu from ordinal
                            // 32.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,leibie,diqu)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + "," + AddParam(myCommand8, sdr.GetDouble(4)) + "," + AddParam(myCommand8, sdr.GetValue(5)) + "," + AddParam(myCommand8, sdr.GetValue(6)) + "," + AddParam(myCommand8, sdr.GetValue(7)) + "," + AddParam(myCommand8, sdr.GetValue(8)) + "," + AddParam(myCommand8, sdr.GetValue(9)) + "," + AddParam(myCommand8, sdr.GetValue(10)) + "," + AddParam(myCommand8, sdr.GetValue(11)) + "," + AddParam(myCommand8, sdr.GetValue(12)) + "," + AddParam(myCommand8, sdr.GetValue(13)) + "," + AddParam(myCommand8, sdr.GetValue(14)) + "," + AddParam(myCommand8, sdr.GetValue(15)) + "," + AddParam(myCommand8, sdr.GetValue(16)) + "," + AddParam(myCommand8, sdr.GetValue(17)) + "," + AddParam(myCommand8, sdr.GetValue(18)) + "," + AddParam(myCommand8, sdr.GetValue(19)) + "," + AddParam(myCommand8, sdr.GetValue(20)) + "," + AddParam(myCommand8, sdr.GetValue(21)) + "," + AddParam(myCommand8, sdr.GetValue(22)) + "," + AddParam(myCommand8, sdr.GetValue(23)) + "," + AddParam(myCommand8, sdr.GetValue(24)) + "," + AddParam(myCommand8, sdr.GetValue(25)) + "," + AddParam(myCommand8, sdr.GetValue(26)) + "," + AddParam(myCommand8, sdr.GetValue(27)) + "," + AddParam(myCommand8, sdr.GetValue(28)) + "," + AddParam(myCommand8, sdr.GetValue(29)) + "," + AddParam(myCommand8, sdr.GetValue(30)) + "," + AddParam(myCommand8, sdr.GetValue(31)) + "," + AddParam(myCommand8, sdr.GetValue(32)) + ")";
                        }
                        else if (banbenhao >= 10.38)
                        {
                            // For 10.38 up to but not including 10.42, leibie is written as the
                            // literal '默认' instead of ordinal 31, and diqu still comes from
                            // ordinal 32. Example: version 10.40 lands here.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,leibie,diqu)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + "," + AddParam(myCommand8, sdr.GetDouble(4)) + "," + AddParam(myCommand8, sdr.GetValue(5)) + "," + AddParam(myCommand8, sdr.GetValue(6)) + "," + AddParam(myCommand8, sdr.GetValue(7)) + "," + AddParam(myCommand8, sdr.GetValue(8)) + "," + AddParam(myCommand8, sdr.GetValue(9)) + "," + AddParam(myCommand8, sdr.GetValue(10)) + "," + AddParam(myCommand8, sdr.GetValue(11)) + "," + AddParam(myCommand8, sdr.GetValue(12)) + "," + AddParam(myCommand8, sdr.GetValue(13)) + "," + AddParam(myCommand8, sdr.GetValue(14)) + "," + AddParam(myCommand8, sdr.GetValue(15)) + "," + AddParam(myCommand8, sdr.GetValue(16)) + "," + AddParam(myCommand8, sdr.GetValue(17)) + "," + AddParam(myCommand8, sdr.GetValue(18)) + "," + AddParam(myCommand8, sdr.GetValue(19)) + "," + AddParam(myCommand8, sdr.GetValue(20)) + "," + AddParam(myCommand8, sdr.GetValue(21)) + "," + AddParam(myCommand8, sdr.GetValue(22)) + "," + AddParam(myCommand8, sdr.GetValue(23)) + "," + AddParam(myCommand8, sdr.GetValue(24)) + "," + AddParam(myCommand8, sdr.GetValue(25)) + "," + AddParam(myCommand8, sdr.GetValue(26)) + "," + AddParam(myCommand8, sdr.GetValue(27)) + "," + AddParam(myCommand8, sdr.GetValue(28)) + "," + AddParam(myCommand8, sdr.GetValue(29)) + "," + AddParam(myCommand8, sdr.GetValue(30)) + ",'默认'," + AddParam(myCommand8, sdr.GetValue(32)) + ")";
                        }
                        else if (banbenhao >= 10.36)
                        {
                            // For 10.36 up to but not including 10.38, ordinals 1 to 30 are
                            // copied. leibie is set to '默认' even though the SELECT also returned a
                            // leibie column at ordinal 31.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,leibie)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + "," + AddParam(myCommand8, sdr.GetDouble(4)) + "," + AddParam(myCommand8, sdr.GetValue(5)) + "," + AddParam(myCommand8, sdr.GetValue(6)) + "," + AddParam(myCommand8, sdr.GetValue(7)) + "," + AddParam(myCommand8, sdr.GetValue(8)) + "," + AddParam(myCommand8, sdr.GetValue(9)) + "," + AddParam(myCommand8, sdr.GetValue(10)) + "," + AddParam(myCommand8, sdr.GetValue(11)) + "," + AddParam(myCommand8, sdr.GetValue(12)) + "," + AddParam(myCommand8, sdr.GetValue(13)) + "," + AddParam(myCommand8, sdr.GetValue(14)) + "," + AddParam(myCommand8, sdr.GetValue(15)) + "," + AddParam(myCommand8, sdr.GetValue(16)) + "," + AddParam(myCommand8, sdr.GetValue(17)) + "," + AddParam(myCommand8, sdr.GetValue(18)) + "," + AddParam(myCommand8, sdr.GetValue(19)) + "," + AddParam(myCommand8, sdr.GetValue(20)) + "," + AddParam(myCommand8, sdr.GetValue(21)) + "," + AddParam(myCommand8, sdr.GetValue(22)) + "," + AddParam(myCommand8, sdr.GetValue(23)) + "," + AddParam(myCommand8, sdr.GetValue(24)) + "," + AddParam(myCommand8, sdr.GetValue(25)) + "," + AddParam(myCommand8, sdr.GetValue(26)) + "," + AddParam(myCommand8, sdr.GetValue(27)) + "," + AddParam(myCommand8, sdr.GetValue(28)) + "," + AddParam(myCommand8, sdr.GetValue(29)) + "," + AddParam(myCommand8, sdr.GetValue(30)) + ",'默认')";
                        }
                        else if (banbenhao >= 10.31)
                        {
                            // For 10.31 up to but not including 10.36, the statement is identical
                            // to the branch above: ordinals 1 to 30 are copied, and leibie gets
                            // '默认'.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,leibie)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + "," + AddParam(myCommand8, sdr.GetDouble(4)) + "," + AddParam(myCommand8, sdr.GetValue(5)) + "," + AddParam(myCommand8, sdr.GetValue(6)) + "," + AddParam(myCommand8, sdr.GetValue(7)) + "," + AddParam(myCommand8, sdr.GetValue(8)) + "," + AddParam(myCommand8, sdr.GetValue(9)) + "," + AddParam(myCommand8, sdr.GetValue(10)) + "," + AddParam(myCommand8, sdr.GetValue(11)) + "," + AddParam(myCommand8, sdr.GetValue(12)) + "," + AddParam(myCommand8, sdr.GetValue(13)) + "," + AddParam(myCommand8, sdr.GetValue(14)) + "," + AddParam(myCommand8, sdr.GetValue(15)) + "," + AddParam(myCommand8, sdr.GetValue(16)) + "," + AddParam(myCommand8, sdr.GetValue(17)) + "," + AddParam(myCommand8, sdr.GetValue(18)) + "," + AddParam(myCommand8, sdr.GetValue(19)) + "," + AddParam(myCommand8, sdr.GetValue(20)) + "," + AddParam(myCommand8, sdr.GetValue(21)) + "," + AddParam(myCommand8, sdr.GetValue(22)) + "," + AddParam(myCommand8, sdr.GetValue(23)) + "," + AddParam(myCommand8, sdr.GetValue(24)) + "," + AddParam(myCommand8, sdr.GetValue(25)) + "," + AddParam(myCommand8, sdr.GetValue(26)) + "," + AddParam(myCommand8, sdr.GetValue(27)) + "," + AddParam(myCommand8, sdr.GetValue(28)) + "," + AddParam(myCommand8, sdr.GetValue(29)) + "," + AddParam(myCommand8, sdr.GetValue(30)) + ",'默认')";
                        }
                        else if (banbenhao >= 10.26)
                        {
                            // For 10.26 up to but not including 10.31, the source is read through
                            // SELECT *. Ordinals 1 to 12 are mapped in turn onto danweiname
                            // through bei5, and leibie gets '默认'.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,leibie)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + "," + AddParam(myCommand8, sdr.GetDouble(4)) + "," + AddParam(myCommand8, sdr.GetValue(5)) + "," + AddParam(myCommand8, sdr.GetValue(6)) + "," + AddParam(myCommand8, sdr.GetValue(7)) + "," + AddParam(myCommand8, sdr.GetValue(8)) + "," + AddParam(myCommand8, sdr.GetValue(9)) + "," + AddParam(myCommand8, sdr.GetValue(10)) + "," + AddParam(myCommand8, sdr.GetValue(11)) + "," + AddParam(myCommand8, sdr.GetValue(12)) + ",'默认')";
                        }
                        else if (banbenhao >= 10.23) 
                        {
                            // For 10.23 up to but not including 10.26, six values are copied.
                            // guige and bei1 to bei5 receive the literal '_', and leibie gets
                            // '默认'.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,leibie)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + "," + AddParam(myCommand8, sdr.GetDouble(4)) + "," + AddParam(myCommand8, sdr.GetValue(5)) + "," + AddParam(myCommand8, sdr.GetValue(6)) + ",'_','_','_','_','_','_','默认')";
                        }
                        else if (banbenhao >= 10.03)
                        {
                            // For 10.03 up to but not including 10.23, four values are copied,
                            // with zhujifu taken from ordinal 4. The six text columns get '_'. The
                            // yudun and liushui columns are not written.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,zhujifu,guige,bei1,bei2,bei3,bei4,bei5,leibie)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + "," + AddParam(myCommand8, sdr.GetValue(4)) + ",'_','_','_','_','_','_','默认')";
                        }
                        else
                        {
                            // Below 10.03, only the name, its category and yukuan are copied.
                            // GetDouble throws on a NULL or non-double value, and that sends
                            // control to the catch, as it does in every branch here.
                            sqlsent89 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,guige,bei1,bei2,bei3,bei4,bei5,leibie)values( " + AddParam(myCommand8, sdr.GetValue(1)) + "," + AddParam(myCommand8, sdr.GetValue(2)) + "," + AddParam(myCommand8, sdr.GetDouble(3)) + ",'_','_','_','_','_','_','默认')";
                        }
                        myCommand8.CommandText = sqlsent89;
                        myCommand8.ExecuteNonQuery();
                    }
                    conn88.Close();
                    conn881.Close();
                }
                catch
                {
                    // The retry runs only for versions of 10.3 and above. Below that, a failed
                    // copy leaves the target table with whatever the first attempt deleted or
                    // inserted.
                    if (banbenhao >= 10.3)
                    {
                        OleDbConnection ysconn1 = new OleDbConnection(mainSQL);
                        OleDbConnection ssconn = new OleDbConnection(strDSN1);
                        //=================用户单位
                        try
                        {
                            // The retry uses a fixed 13-column list, whatever the version, and
                            // copies ordinals 1 to 12. All rows get leibie '默认'. The columns added
                            // in later versions are not carried over on this path.
                            string sqlsent1 = "select id,danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5 from danwei";
                            OleDbCommand myCommand4 = new OleDbCommand(sqlsent1, ssconn);
                            ssconn.Open();
                            OleDbDataReader sdr2;
                            sdr2 = myCommand4.ExecuteReader();
                            // The retry deletes again, so rows inserted by the failed first
                            // attempt are not duplicated. '√' rows are again kept.
                            string sqlsent61 = "delete from danwei where danweiname <> '√'";
                            OleDbCommand myCommand61 = new OleDbCommand(sqlsent61, ysconn1);
                            ysconn1.Open();
                            string sqlsent62 = ""; myCommand61.ExecuteNonQuery();
                            while (sdr2.Read())
                            {
                                OleDbCommand myCommand8 = ysconn1.CreateCommand();
                                sqlsent62 = "INSERT INTO danwei(danweiname,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,leibie)values( " + AddParam(myCommand8, sdr2.GetValue(1)) + "," + AddParam(myCommand8, sdr2.GetValue(2)) + "," + AddParam(myCommand8, sdr2.GetDouble(3)) + "," + AddParam(myCommand8, sdr2.GetDouble(4)) + "," + AddParam(myCommand8, sdr2.GetValue(5)) + "," + AddParam(myCommand8, sdr2.GetValue(6)) + "," + AddParam(myCommand8, sdr2.GetValue(7)) + "," + AddParam(myCommand8, sdr2.GetValue(8)) + "," + AddParam(myCommand8, sdr2.GetValue(9)) + "," + AddParam(myCommand8, sdr2.GetValue(10)) + "," + AddParam(myCommand8, sdr2.GetValue(11)) + "," + AddParam(myCommand8, sdr2.GetValue(12)) + ",'默认')";
                                myCommand8.CommandText = sqlsent62;
                                myCommand8.ExecuteNonQuery();
                            }
                            ssconn.Close();
                            ysconn1.Close();

                        }
                        catch
                        {
                        }

                        finally
                        {
                            // Close is called again in finally so both connections are released
                            // even when the retry throws. Calling Close on an OleDbConnection that
                            // is already closed does not raise an error.
                            ssconn.Close();
                            ysconn1.Close();
                        }
                    }
                }




                //=================================规格信息
                try
                {
                    // DISTINCT compares whole rows, id included. Every source row whose id differs
                    // is therefore returned and inserted.
                    string sqlgg1 = "select distinct * from guige";
                    OleDbConnection conn7 = new OleDbConnection(strDSN1);
                    OleDbCommand myCommand8 = new OleDbCommand(sqlgg1, conn7);
                    conn7.Open();
                    OleDbDataReader sdr3;
                    sdr3 = myCommand8.ExecuteReader();
                    OleDbConnection conn8 = new OleDbConnection(mainSQL);
                    // guige is emptied completely in the target, unlike danwei, which keeps '√'
                    // rows.
                    string sqlsent3 = "delete from guige";
                    OleDbCommand myCommand10 = new OleDbCommand(sqlsent3, conn8);
                    conn8.Open();
                    string sqlsent2 = ""; myCommand10.ExecuteNonQuery();
                    while (sdr3.Read())
                    {
                        // As in the danwei loop, a new command per row keeps each row's positional
                        // parameters separate.
                        OleDbCommand myCommand9 = conn8.CreateCommand();
                        if (banbenhao >= 10.41)
                        {
                            // For 10.41 and above, ordinals 1 to 12 map straight onto the 12
                            // target columns.
                            sqlsent2 = "INSERT INTO guige(name,leibie,jine,danjia,zhujifu,danjia2,danjia3,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values( " + AddParam(myCommand9, sdr3.GetValue(1)) + "," + AddParam(myCommand9, sdr3.GetValue(2)) + "," + AddParam(myCommand9, sdr3.GetValue(3)) + "," + AddParam(myCommand9, sdr3.GetValue(4)) + "," + AddParam(myCommand9, sdr3.GetValue(5)) + "," + AddParam(myCommand9, sdr3.GetValue(6)) + "," + AddParam(myCommand9, sdr3.GetValue(7)) + "," + AddParam(myCommand9, sdr3.GetValue(8)) + "," + AddParam(myCommand9, sdr3.GetValue(9)) + "," + AddParam(myCommand9, sdr3.GetValue(10)) + "," + AddParam(myCommand9, sdr3.GetValue(11)) + "," + AddParam(myCommand9, sdr3.GetValue(12)) + ")";
                        }
                        else if (banbenhao >= 10.38)
                        {
                            // For 10.38 up to but not including 10.41, jine and jinchuleibie are
                            // forced to '0'. danjia is read with GetDouble from ordinal 4, so a
                            // NULL price throws and ends the guige copy silently.
                            sqlsent2 = "INSERT INTO guige(name,leibie,jine,danjia,zhujifu,danjia2,danjia3,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values( " + AddParam(myCommand9, sdr3.GetValue(1)) + "," + AddParam(myCommand9, sdr3.GetValue(2)) + ",'0'," + AddParam(myCommand9, sdr3.GetDouble(4)) + "," + AddParam(myCommand9, sdr3.GetValue(5)) + "," + AddParam(myCommand9, sdr3.GetValue(6)) + "," + AddParam(myCommand9, sdr3.GetValue(7)) + "," + AddParam(myCommand9, sdr3.GetValue(8)) + "," + AddParam(myCommand9, sdr3.GetValue(9)) + "," + AddParam(myCommand9, sdr3.GetValue(10)) + "," + AddParam(myCommand9, sdr3.GetValue(11)) + ",'0')";
                        }
                        else if (banbenhao >= 10.26)
                        {
                            // For 10.26 up to but not including 10.38, only name, leibie, danjia
                            // and zhujifu are copied. jine and jinchuleibie get '0'.
                            sqlsent2 = "INSERT INTO guige(name,leibie,jine,danjia,zhujifu,jinchuleibie)values( " + AddParam(myCommand9, sdr3.GetValue(1)) + "," + AddParam(myCommand9, sdr3.GetValue(2)) + ",'0'," + AddParam(myCommand9, sdr3.GetDouble(4)) + "," + AddParam(myCommand9, sdr3.GetValue(5)) + ",'0')";
                        }
                        else if (banbenhao >= 10.03)
                        {
                            // For 10.03 up to but not including 10.26, ordinals 3 and 4 are
                            // skipped, and zhujifu is read from ordinal 5.
                            sqlsent2 = "INSERT INTO guige(name,leibie,jine,zhujifu,jinchuleibie)values( " + AddParam(myCommand9, sdr3.GetValue(1)) + "," + AddParam(myCommand9, sdr3.GetValue(2)) + ",'0'," + AddParam(myCommand9, sdr3.GetValue(5)) + ",'0')";
                        }
                        else
                        {
                            // Below 10.03, jine is copied from ordinal 3 as a double instead of
                            // being set to '0'.
                            sqlsent2 = "INSERT INTO guige(name,leibie,jine,jinchuleibie)values( " + AddParam(myCommand9, sdr3.GetValue(1)) + "," + AddParam(myCommand9, sdr3.GetValue(2)) + "," + AddParam(myCommand9, sdr3.GetDouble(3)) + ",'0')";
                        }
                        myCommand9.CommandText = sqlsent2;
                        myCommand9.ExecuteNonQuery();
                    }
                    conn7.Close();
                    conn8.Close();
                }
                catch
                {
                }

                try
                {
                    // Runs against the target whether or not the guige copy succeeded. It turns a
                    // jinchuleibie of '默认' or empty into '0', and so also covers rows where an
                    // empty source value was bound as an empty string.
                    string sqlc = "UPDATE guige SET jinchuleibie='0' where jinchuleibie='默认' or jinchuleibie=''";
                    AccessHelper.ExecuteNonQuery(mainSQL, sqlc);

                }
                catch
                {
                }


                //=================================品名信息
                try
                {
                    // pinming is copied the same way: the target is emptied, then each source row
                    // is inserted with a column list chosen by version.
                    string sqlpm1 = "select * from pinming";
                    OleDbConnection conn9 = new OleDbConnection(strDSN1);
                    OleDbCommand myCommand9 = new OleDbCommand(sqlpm1, conn9);
                    conn9.Open();
                    OleDbDataReader sdr5;
                    sdr5 = myCommand9.ExecuteReader();
                    string sqlsent4 = "delete from pinming";
                    OleDbConnection conn10 = new OleDbConnection(mainSQL);
                    OleDbCommand myCommand11 = new OleDbCommand(sqlsent4, conn10);
                    conn10.Open();
                    string sqlsent6 = ""; myCommand11.ExecuteNonQuery();
                    while (sdr5.Read())
                    {
                        OleDbCommand myCommand12 = conn10.CreateCommand();
                        if (banbenhao >= 10.41)
                        {
                            // For 10.41 and above, ordinals 1 to 15 are copied in order. Ordinals
                            // 3, 4, 5, 8 and 9 are read with GetDouble, so a NULL in any of them
                            // aborts the rest of the pinming copy.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,danjia2,danjia3,gengxinshijian,gongsi,bianhao,leibie,danzhong,diqu)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + "," + AddParam(myCommand12, sdr5.GetDouble(5)) + "," + AddParam(myCommand12, sdr5.GetValue(6)) + "," + AddParam(myCommand12, sdr5.GetValue(7)) + "," + AddParam(myCommand12, sdr5.GetDouble(8)) + "," + AddParam(myCommand12, sdr5.GetDouble(9)) + "," + AddParam(myCommand12, sdr5.GetValue(10)) + "," + AddParam(myCommand12, sdr5.GetValue(11)) + "," + AddParam(myCommand12, sdr5.GetValue(12)) + "," + AddParam(myCommand12, sdr5.GetValue(13)) + "," + AddParam(myCommand12, sdr5.GetValue(14)) + "," + AddParam(myCommand12, sdr5.GetValue(15)) + ")";
                        }
                        else if (banbenhao >= 10.38)
                        {
                            // For 10.38 up to but not including 10.41, leibie is written as '默认'
                            // and ordinal 13 is skipped. danzhong and diqu still come from
                            // ordinals 14 and 15.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,danjia2,danjia3,gengxinshijian,gongsi,bianhao,leibie,danzhong,diqu)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + "," + AddParam(myCommand12, sdr5.GetDouble(5)) + "," + AddParam(myCommand12, sdr5.GetValue(6)) + "," + AddParam(myCommand12, sdr5.GetValue(7)) + "," + AddParam(myCommand12, sdr5.GetDouble(8)) + "," + AddParam(myCommand12, sdr5.GetDouble(9)) + "," + AddParam(myCommand12, sdr5.GetValue(10)) + "," + AddParam(myCommand12, sdr5.GetValue(11)) + "," + AddParam(myCommand12, sdr5.GetValue(12)) + ",'默认'," + AddParam(myCommand12, sdr5.GetValue(14)) + "," + AddParam(myCommand12, sdr5.GetValue(15)) + ")";
                        }
                        else if (banbenhao >= 10.36)
                        {
                            // For 10.36 up to but not including 10.38, ordinals 1 to 12 are
                            // copied, and leibie gets '默认'.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,danjia2,danjia3,gengxinshijian,gongsi,bianhao,leibie)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + "," + AddParam(myCommand12, sdr5.GetDouble(5)) + "," + AddParam(myCommand12, sdr5.GetValue(6)) + "," + AddParam(myCommand12, sdr5.GetValue(7)) + "," + AddParam(myCommand12, sdr5.GetDouble(8)) + "," + AddParam(myCommand12, sdr5.GetDouble(9)) + "," + AddParam(myCommand12, sdr5.GetValue(10)) + "," + AddParam(myCommand12, sdr5.GetValue(11)) + "," + AddParam(myCommand12, sdr5.GetValue(12)) + ",'默认')";
                        }
                        else if (banbenhao >= 10.31)
                        {
                            // For 10.31 up to but not including 10.36, the copy stops at danjia3
                            // (ordinal 9). The time, company and number columns are left unset.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,danjia2,danjia3,leibie)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + "," + AddParam(myCommand12, sdr5.GetDouble(5)) + "," + AddParam(myCommand12, sdr5.GetValue(6)) + "," + AddParam(myCommand12, sdr5.GetValue(7)) + "," + AddParam(myCommand12, sdr5.GetDouble(8)) + "," + AddParam(myCommand12, sdr5.GetDouble(9)) + ",'默认')";
                        }
                        else if (banbenhao >= 10.26)
                        {
                            // For 10.26 up to but not including 10.31, seven values are copied,
                            // the last being guige from ordinal 7.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,leibie)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + "," + AddParam(myCommand12, sdr5.GetDouble(5)) + "," + AddParam(myCommand12, sdr5.GetValue(6)) + "," + AddParam(myCommand12, sdr5.GetValue(7)) + ",'默认')";
                        }
                        else if (banbenhao >= 10.23)
                        {
                            // For 10.23 up to but not including 10.26, six values are copied,
                            // ending with zhujifu from ordinal 6.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,leibie)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + "," + AddParam(myCommand12, sdr5.GetDouble(5)) + "," + AddParam(myCommand12, sdr5.GetValue(6)) + ",'默认')";
                        }
                        else if (banbenhao >= 10.03)
                        {
                            // For 10.03 up to but not including 10.23, koulv is not written.
                            // zhujifu comes from ordinal 5 through GetValue, not GetDouble.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,fangxi,zhujifu,leibie)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + "," + AddParam(myCommand12, sdr5.GetValue(5)) + ",'默认')";
                        }
                        else
                        {
                            // Below 10.03, ordinal 4 goes into koulv, and fangxi is not written.
                            sqlsent6 = "INSERT INTO pinming(pinmingname,pinmingleibie,pinmingdanjia,koulv,leibie)values( " + AddParam(myCommand12, sdr5.GetValue(1)) + "," + AddParam(myCommand12, sdr5.GetValue(2)) + "," + AddParam(myCommand12, sdr5.GetDouble(3)) + "," + AddParam(myCommand12, sdr5.GetDouble(4)) + ",'默认')";
                        }
                        myCommand12.CommandText = sqlsent6;
                        myCommand12.ExecuteNonQuery();
                    }
                    conn9.Close();
                    conn10.Close();
                }
                catch
                {
                }

                //=================================过磅记录

                string cs1 = "0";
                // The source row count of chengzhong sizes the progress bar before the copy
                // starts.
                OleDbConnection conn88990 = new OleDbConnection(strDSN1);
                try
                {
                    string sqlsent9 = "select count(*) from chengzhong";
                    OleDbCommand myCommand9 = new OleDbCommand(sqlsent9, conn88990);
                    conn88990.Open();
                    cs1 = myCommand9.ExecuteScalar().ToString();
                    conn88990.Close();

                }
                catch
                {
                    // If the count fails, a fixed 200000 is used so the bar still gets a maximum.
                    cs1 = "200000";
                }
                finally
                {
                    conn88990.Close();

                }

                int sss = 0;
                // Example: 1200 counted rows give a Maximum of 1350. Each copied row sets Value to
                // its running count, and ProgressBar throws if Value goes above Maximum.
                progressBar1.Maximum = int.Parse(cs1) + 150;
                try
                {

                    try
                    {
                        // This UPDATE writes to the source database, not the target. On rows whose
                        // liushuihao contains '预存', it zeroes the price, deduction, net weight and
                        // fee fields and blanks bei1 before they are read for copying.
                        string sqlsent891 = "UPDATE chengzhong set danjia='0',shijikouliang='0',lingkou='0',shizhong='0',feiyong2='0',bei1=' ' where liushuihao like '%预存%'";
                        OleDbConnection conn888991 = new OleDbConnection(strDSN1);
                        OleDbCommand myCommand9991 = new OleDbCommand(sqlsent891, conn888991);
                        conn888991.Open();
                        myCommand9991.ExecuteNonQuery();
                        conn888991.Close();
                    }
                    catch
                    {
                    }

                    //=============检查是否有系数为空的==================
                    if (banbenhao <= 10.38)
                    {
                        try
                        {
                            // Also writes to the source. For versions up to and including 10.38,
                            // an empty zhefangxishu is set to '0' together with fangliang before
                            // the copy. Any error here, for example when the column does not
                            // exist, is swallowed.
                            string sqlsent = "UPDATE chengzhong set zhefangxishu='0',fangliang='0' where zhefangxishu=''";
                            OleDbConnection conn888991 = new OleDbConnection(strDSN1);
                            OleDbCommand myCommand9991 = new OleDbCommand(sqlsent, conn888991);
                            conn888991.Open();
                            myCommand9991.ExecuteNonQuery();
                            conn888991.Close();
                        }
                        catch
                        {
                        }
                    }

                    // The first 14 columns, ordinals 0 to 13, are the same in every version. The
                    // suffix added below decides what ordinals 14 and up contain, and each INSERT
                    // branch reads up to the last ordinal of its matching suffix.
                    string sqlsent8 = "select id,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,";
                    if (banbenhao < 9.89)
                    {
                        // Below 9.89, ordinals 14 and 15 are pinmingleibie and danweileibie rather
                        // than zhefangxishu and fangliang. The insert replaces them with '0'
                        // instead of copying them.
                        sqlsent8 = sqlsent8 + "pinmingleibie,danweileibie,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble from chengzhong";
                    }
                    else if (banbenhao >= 10.39)
                    {
                        // For 10.39 and above, the suffix is the same as for 10.38. It reaches
                        // baoguanyijian at ordinal 83; the two versions differ only in how the
                        // INSERT uses it.
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian from chengzhong";
                    }
                    else if (banbenhao >= 10.38)
                    {
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian from chengzhong";
                    }
                    else if (banbenhao >= 10.33)
                    {
                        // For 10.33 up to but not including 10.38, the list ends at shijiliushui
                        // (ordinal 67).
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui from chengzhong";
                    }
                    else if (banbenhao >= 10.31)
                    {
                        // For 10.31 up to but not including 10.33, the list ends at shangchuan
                        // (ordinal 54).
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan from chengzhong";
                    }
                    else if (banbenhao >= 10.26)
                    {
                        // For 10.26 up to but not including 10.31, the list ends at zidingliushui
                        // (ordinal 48).
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui from chengzhong";
                    }
                    else if (banbenhao >= 10.23)
                    {
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui from chengzhong";
                    }
                    else if (banbenhao >= 10.18)
                    {
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao from chengzhong";
                    }
                    else if (banbenhao >= 10.03 && banbenhao != 10.1)
                    {
                        // A version of exactly 10.1 fails the != test and drops to the else
                        // branch, so lingkou2 is not read. Example: 10.05 lands here, and 10.1
                        // does not. The same test is repeated in the INSERT chain so both stay in
                        // step.
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2 from chengzhong";
                    }
                    else
                    {
                        // Below 10.03, and for 10.1, the list ends at jinedaxie (ordinal 31).
                        sqlsent8 = sqlsent8 + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie from chengzhong";
                    }
                    // The reader over the source and the single target connection opened at 378
                    // stay open for the whole loop. Every per-row command is created on conn8881.
                    OleDbConnection conn888 = new OleDbConnection(strDSN1);
                    OleDbCommand myCommand8 = new OleDbCommand(sqlsent8, conn888);
                    conn888.Open();
                    OleDbDataReader sdr;
                    sdr = myCommand8.ExecuteReader();
                    OleDbConnection conn8881 = new OleDbConnection(mainSQL);
                    conn8881.Open();
                    string sqlsent89 = "";
          
                    while (sdr.Read())
                    {

                        // sss is the 1-based row counter. It drives the progress bar and is
                        // written as a six-digit zero-padded sequence, so row 7 becomes "000007".
                        sss = sss + 1;
                        OleDbCommand myCommand81 = conn8881.CreateCommand();

                        // These 28 columns are shared by all versions and are filled from source
                        // ordinals 1 to 28 in order. The version-specific columns appended next
                        // must match, one for one, the values appended after ordinal 28.
                        sqlsent89 = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble";
                        if (banbenhao < 9.89)
                        {
                            // Below 9.89, five extra columns are added. zhenghao is derived from
                            // chehao, zidingliushui and jinxiaoliushui take liushuihao,
                            // shijiliushui takes the riqi date, and tebiewenzi takes the sequence.
                            sqlsent89 = sqlsent89 + ",zhenghao,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        else if (banbenhao >= 10.39)
                        {
                            // The 10.39-and-above list runs through every column from zhenghao to
                            // baoguanyijian, in the same order as the SELECT suffix.
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian)values(";
                        }
                        else if (banbenhao >= 10.38)
                        {
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian)values(";
                        }
                        else if (banbenhao >= 10.33)
                        {
                            // For 10.33 up to but not including 10.38, the list ends with
                            // tebiewenzi, which receives the sequence instead of a source column.
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        else if (banbenhao >= 10.31)
                        {
                            // For 10.31 up to but not including 10.33, the settlement and freight
                            // columns are not written. jinxiaoliushui, shijiliushui and tebiewenzi
                            // get values derived from other fields.
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        else if (banbenhao >= 10.26)
                        {
                            // For 10.26 up to but not including 10.31, zidingliushui is copied
                            // from the source, and jinxiaoliushui, shijiliushui and tebiewenzi are
                            // derived.
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        else if (banbenhao >= 10.23)
                        {
                            // For 10.23 up to but not including 10.26, zidingliushui and the three
                            // columns after it are all derived, because the source has no such
                            // columns at this version.
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        else if (banbenhao >= 10.18)
                        {
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        else if (banbenhao >= 10.03 && banbenhao != 10.1)
                        {
                            // For 10.03 up to but not including 10.18 (10.1 excluded), lingkou2 is
                            // copied and the four trailing columns are derived.
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        else
                        {
                            // Below 10.03, and for 10.1, zhenghao, fahuoyuan and jinedaxie are the
                            // only version-specific columns filled; the trailing four are derived.
                            sqlsent89 = sqlsent89 + ",zhenghao,fahuoyuan,jinedaxie,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                        }
                        // Binds ordinals 1 to 8, liushuihao through maozhongsibang, to the first
                        // eight placeholders.
                        sqlsent89 = sqlsent89 + " " + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetValue(2)) + "," + AddParam(myCommand81, sdr.GetValue(3)) + "," + AddParam(myCommand81, sdr.GetValue(4)) + "," + AddParam(myCommand81, sdr.GetValue(5)) + "," + AddParam(myCommand81, sdr.GetValue(6)) + "," + AddParam(myCommand81, sdr.GetValue(7)) + "," + AddParam(myCommand81, sdr.GetValue(8)) + ",";

                        // Ordinals 10 to 12 are read with GetDateTime, which throws on NULL or a
                        // non-date value. That ends the whole chengzhong copy through the outer
                        // catch.
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(9)) + "," + AddParam(myCommand81, sdr.GetDateTime(10)) + "," + AddParam(myCommand81, sdr.GetDateTime(11)) + "," + AddParam(myCommand81, sdr.GetDateTime(12)) + "," + AddParam(myCommand81, sdr.GetValue(13)) + ",";
                        if (banbenhao < 9.89)
                        {
                            // The two zeros are SQL literals, not placeholders, so no parameter is
                            // added and the positional count stays matched.
                            sqlsent89 = sqlsent89 + "'0','0',";
                        }
                        else
                        {
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(14)) + "," + AddParam(myCommand81, sdr.GetValue(15)) + ",";
                        }
                        // Ordinals 16 to 25, feiyong through feiyong2, are copied the same way in
                        // every version.
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(16)) + "," + AddParam(myCommand81, sdr.GetValue(17)) + ",";
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(18)) + "," + AddParam(myCommand81, sdr.GetValue(19)) + ",";
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(20)) + ",";
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(21)) + ",";
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(22)) + ",";
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(23)) + ",";
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(24)) + ",";
                        sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(25)) + ",";
                        if (banbenhao < 9.89)
                        {
                            // Below 9.89: ordinals 26 to 28 fill bei2, guige and erpdouble.
                            // zhenghao receives chehao with every character in the CJK ideograph
                            // range U+4E00–U+9FA5 removed, and liushuihao is written twice. riqi
                            // is formatted as yyyy-MM-dd, and the sequence fills tebiewenzi.
                            // GetString(2) throws if chehao is NULL.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, System.Text.RegularExpressions.Regex.Replace(sdr.GetString(2), "[\\u4e00-\\u9fa5]", "")) + "," + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";

                        }
                        else if (banbenhao >= 10.39)
                        {
                            // For 10.39 and above, ordinals 26 to 47 are copied straight across.
                            // In this branch the source's shijiliushui and baoguanyijian are kept
                            // as they are.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(33)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(34)) + "," + AddParam(myCommand81, sdr.GetValue(35)) + "," + AddParam(myCommand81, sdr.GetValue(36)) + "," + AddParam(myCommand81, sdr.GetValue(37)) + "," + AddParam(myCommand81, sdr.GetValue(38)) + "," + AddParam(myCommand81, sdr.GetValue(39)) + "," + AddParam(myCommand81, sdr.GetValue(40)) + "," + AddParam(myCommand81, sdr.GetValue(41)) + "," + AddParam(myCommand81, sdr.GetValue(42)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(43)) + "," + AddParam(myCommand81, sdr.GetValue(44)) + "," + AddParam(myCommand81, sdr.GetValue(45)) + "," + AddParam(myCommand81, sdr.GetValue(46)) + "," + AddParam(myCommand81, sdr.GetValue(47)) + ",";
                             
                            // A blank zidingliushui (ordinal 48) is replaced by the row's
                            // liushuihao. Example: a value of "  " trims to length 0, so ordinal 1
                            // is used.
                            if (sdr.GetValue(48).ToString().Trim().Length == 0) 
                            {
                                sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(1)) + ",";
                            }
                            else
                            {
                                sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(48)) + ",";
                            }

                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(49)) + "," + AddParam(myCommand81, sdr.GetValue(50)) + "," + AddParam(myCommand81, sdr.GetValue(51)) + "," + AddParam(myCommand81, sdr.GetValue(52)) + "," + AddParam(myCommand81, sdr.GetValue(53)) + "," + AddParam(myCommand81, sdr.GetValue(54)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(55)) + "," + AddParam(myCommand81, sdr.GetValue(56)) + "," + AddParam(myCommand81, sdr.GetValue(57)) + "," + AddParam(myCommand81, sdr.GetValue(58)) + "," + AddParam(myCommand81, sdr.GetValue(59)) + "," + AddParam(myCommand81, sdr.GetValue(60)) + "," + AddParam(myCommand81, sdr.GetValue(61)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(62)) + "," + AddParam(myCommand81, sdr.GetValue(63)) + "," + AddParam(myCommand81, sdr.GetValue(64)) + "," + AddParam(myCommand81, sdr.GetValue(65)) + "," + AddParam(myCommand81, sdr.GetValue(66)) + "," + AddParam(myCommand81, sdr.GetValue(67)) + "," + AddParam(myCommand81, sdr.GetValue(68)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(69)) + "," + AddParam(myCommand81, sdr.GetValue(70)) + "," + AddParam(myCommand81, sdr.GetValue(71)) + "," + AddParam(myCommand81, sdr.GetValue(72)) + "," + AddParam(myCommand81, sdr.GetValue(73)) + "," + AddParam(myCommand81, sdr.GetValue(74)) + "," + AddParam(myCommand81, sdr.GetValue(75)) + ",";
                            // Ordinal 82 (tebiewenzi) is skipped, and the sequence is bound in its
                            // place.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(76)) + "," + AddParam(myCommand81, sdr.GetValue(77)) + "," + AddParam(myCommand81, sdr.GetValue(78)) + "," + AddParam(myCommand81, sdr.GetValue(79)) + "," + AddParam(myCommand81, sdr.GetValue(80)) + "," + AddParam(myCommand81, sdr.GetValue(81)) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(83)) + ")";



                        }
                        else if (banbenhao >= 10.38)
                        {
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(33)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(34)) + "," + AddParam(myCommand81, sdr.GetValue(35)) + "," + AddParam(myCommand81, sdr.GetValue(36)) + "," + AddParam(myCommand81, sdr.GetValue(37)) + "," + AddParam(myCommand81, sdr.GetValue(38)) + "," + AddParam(myCommand81, sdr.GetValue(39)) + "," + AddParam(myCommand81, sdr.GetValue(40)) + "," + AddParam(myCommand81, sdr.GetValue(41)) + "," + AddParam(myCommand81, sdr.GetValue(42)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(43)) + "," + AddParam(myCommand81, sdr.GetValue(44)) + "," + AddParam(myCommand81, sdr.GetValue(45)) + "," + AddParam(myCommand81, sdr.GetValue(46)) + "," + AddParam(myCommand81, sdr.GetValue(47)) + ",";
                            // At version 10.38, zidingliushui comes from liushuihao when
                            // liushuiguize equals "riqi", and from the source value otherwise.
                            if (liushuiguize == "riqi")
                            {
                                sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(1)) + ",";
                            }
                            else
                            {
                                sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(48)) + ",";
                            }
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(49)) + "," + AddParam(myCommand81, sdr.GetValue(50)) + "," + AddParam(myCommand81, sdr.GetValue(51)) + "," + AddParam(myCommand81, sdr.GetValue(52)) + "," + AddParam(myCommand81, sdr.GetValue(53)) + "," + AddParam(myCommand81, sdr.GetValue(54)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(55)) + "," + AddParam(myCommand81, sdr.GetValue(56)) + "," + AddParam(myCommand81, sdr.GetValue(57)) + "," + AddParam(myCommand81, sdr.GetValue(58)) + "," + AddParam(myCommand81, sdr.GetValue(59)) + "," + AddParam(myCommand81, sdr.GetValue(60)) + "," + AddParam(myCommand81, sdr.GetValue(61)) + ",";
                            // At 10.38, shijiliushui (ordinal 67) is not copied. The riqi date
                            // formatted as yyyy-MM-dd is bound in its place.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(62)) + "," + AddParam(myCommand81, sdr.GetValue(63)) + "," + AddParam(myCommand81, sdr.GetValue(64)) + "," + AddParam(myCommand81, sdr.GetValue(65)) + "," + AddParam(myCommand81, sdr.GetValue(66)) + "," + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sdr.GetValue(68)) + "," + AddParam(myCommand81, sdr.GetValue(69)) + "," + AddParam(myCommand81, sdr.GetValue(70)) + "," + AddParam(myCommand81, sdr.GetValue(71)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(72)) + "," + AddParam(myCommand81, sdr.GetValue(73)) + "," + AddParam(myCommand81, sdr.GetValue(74)) + "," + AddParam(myCommand81, sdr.GetValue(75)) + "," + AddParam(myCommand81, sdr.GetValue(76)) + "," + AddParam(myCommand81, sdr.GetValue(77)) + "," + AddParam(myCommand81, sdr.GetValue(78)) + ",";
                            // As in the 10.39 branch, tebiewenzi receives the sequence, and
                            // ordinal 83 fills baoguanyijian.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(79)) + "," + AddParam(myCommand81, sdr.GetValue(80)) + "," + AddParam(myCommand81, sdr.GetValue(81)) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(83)) + ")";
                        }
                        else if (banbenhao >= 10.33)
                        {
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(33)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(34)) + "," + AddParam(myCommand81, sdr.GetValue(35)) + "," + AddParam(myCommand81, sdr.GetValue(36)) + "," + AddParam(myCommand81, sdr.GetValue(37)) + "," + AddParam(myCommand81, sdr.GetValue(38)) + "," + AddParam(myCommand81, sdr.GetValue(39)) + "," + AddParam(myCommand81, sdr.GetValue(40)) + "," + AddParam(myCommand81, sdr.GetValue(41)) + "," + AddParam(myCommand81, sdr.GetValue(42)) + ",";
                            // For 10.33 up to but not including 10.38, zidingliushui is always set
                            // from liushuihao, and source ordinal 48 is ignored.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(43)) + "," + AddParam(myCommand81, sdr.GetValue(44)) + "," + AddParam(myCommand81, sdr.GetValue(45)) + "," + AddParam(myCommand81, sdr.GetValue(46)) + "," + AddParam(myCommand81, sdr.GetValue(47)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(49)) + "," + AddParam(myCommand81, sdr.GetValue(50)) + "," + AddParam(myCommand81, sdr.GetValue(51)) + "," + AddParam(myCommand81, sdr.GetValue(52)) + "," + AddParam(myCommand81, sdr.GetValue(53)) + "," + AddParam(myCommand81, sdr.GetValue(54)) + "," + AddParam(myCommand81, sdr.GetValue(55)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(56)) + "," + AddParam(myCommand81, sdr.GetValue(57)) + "," + AddParam(myCommand81, sdr.GetValue(58)) + "," + AddParam(myCommand81, sdr.GetValue(59)) + "," + AddParam(myCommand81, sdr.GetValue(60)) + "," + AddParam(myCommand81, sdr.GetValue(61)) + "," + AddParam(myCommand81, sdr.GetValue(62)) + ",";
                            // Ordinal 66 fills jinxiaoliushui. shijiliushui and tebiewenzi get the
                            // formatted date and the sequence.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(63)) + "," + AddParam(myCommand81, sdr.GetValue(64)) + "," + AddParam(myCommand81, sdr.GetValue(65)) + "," + AddParam(myCommand81, sdr.GetValue(66)) + "," + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";
                        }
                        else if (banbenhao >= 10.31)
                        {
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(33)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(34)) + "," + AddParam(myCommand81, sdr.GetValue(35)) + "," + AddParam(myCommand81, sdr.GetValue(36)) + "," + AddParam(myCommand81, sdr.GetValue(37)) + "," + AddParam(myCommand81, sdr.GetValue(38)) + "," + AddParam(myCommand81, sdr.GetValue(39)) + "," + AddParam(myCommand81, sdr.GetValue(40)) + "," + AddParam(myCommand81, sdr.GetValue(41)) + "," + AddParam(myCommand81, sdr.GetValue(42)) + ",";
                            // For 10.31 up to but not including 10.33, zidingliushui again comes
                            // from liushuihao.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(43)) + "," + AddParam(myCommand81, sdr.GetValue(44)) + "," + AddParam(myCommand81, sdr.GetValue(45)) + "," + AddParam(myCommand81, sdr.GetValue(46)) + "," + AddParam(myCommand81, sdr.GetValue(47)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + ",";
                            // Ordinals 49 to 54 fill zuofeishijian through shangchuan, and
                            // jinxiaoliushui takes liushuihao.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(49)) + "," + AddParam(myCommand81, sdr.GetValue(50)) + "," + AddParam(myCommand81, sdr.GetValue(51)) + "," + AddParam(myCommand81, sdr.GetValue(52)) + "," + AddParam(myCommand81, sdr.GetValue(53)) + "," + AddParam(myCommand81, sdr.GetValue(54)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";
                        }
                        else if (banbenhao >= 10.26)
                        {
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(33)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(34)) + "," + AddParam(myCommand81, sdr.GetValue(35)) + "," + AddParam(myCommand81, sdr.GetValue(36)) + "," + AddParam(myCommand81, sdr.GetValue(37)) + "," + AddParam(myCommand81, sdr.GetValue(38)) + "," + AddParam(myCommand81, sdr.GetValue(39)) + "," + AddParam(myCommand81, sdr.GetValue(40)) + "," + AddParam(myCommand81, sdr.GetValue(41)) + "," + AddParam(myCommand81, sdr.GetValue(42)) + ",";
                            // For 10.26 up to but not including 10.31, ordinal 48 is copied into
                            // zidingliushui, and jinxiaoliushui takes liushuihao.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(43)) + "," + AddParam(myCommand81, sdr.GetValue(44)) + "," + AddParam(myCommand81, sdr.GetValue(45)) + "," + AddParam(myCommand81, sdr.GetValue(46)) + "," + AddParam(myCommand81, sdr.GetValue(47)) + "," + AddParam(myCommand81, sdr.GetValue(48)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";
                        }
                        else if (banbenhao >= 10.23)
                        {
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(33)) + ",";
                            // For 10.23 up to but not including 10.26, ordinals 26 to 39 run up to
                            // yucunliushui.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(34)) + "," + AddParam(myCommand81, sdr.GetValue(35)) + "," + AddParam(myCommand81, sdr.GetValue(36)) + "," + AddParam(myCommand81, sdr.GetValue(37)) + "," + AddParam(myCommand81, sdr.GetValue(38)) + "," + AddParam(myCommand81, sdr.GetValue(39)) + ",";
                            // The same tail is used from 10.23 down to the oldest versions:
                            // liushuihao twice, the yyyy-MM-dd date, then the sequence.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";
                        }
                        else if (banbenhao >= 10.18)
                        {
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(33)) + ",";
                            // For 10.18 up to but not including 10.23, ordinals 26 to 38 run up to
                            // sunhao.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(34)) + "," + AddParam(myCommand81, sdr.GetValue(35)) + "," + AddParam(myCommand81, sdr.GetValue(36)) + "," + AddParam(myCommand81, sdr.GetValue(37)) + "," + AddParam(myCommand81, sdr.GetValue(38)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";
                        }
                        else if (banbenhao >= 10.03 && banbenhao != 10.1)
                        {
                            // For 10.03 up to but not including 10.18 (10.1 excluded), ordinals 26
                            // to 32 run up to lingkou2, and then the shared tail follows.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, sdr.GetValue(29)) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + "," + AddParam(myCommand81, sdr.GetValue(32)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";
                        }
                        else
                        {                       
                            // Below 10.03, and for 10.1, source ordinal 29 is not used. zhenghao
                            // is derived from chehao with CJK ideographs removed, as in the
                            // pre-9.89 branch.
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(26)) + "," + AddParam(myCommand81, sdr.GetValue(27)) + "," + AddParam(myCommand81, sdr.GetValue(28)) + "," + AddParam(myCommand81, System.Text.RegularExpressions.Regex.Replace(sdr.GetString(2), "[\\u4e00-\\u9fa5]", "")) + "," + AddParam(myCommand81, sdr.GetValue(30)) + "," + AddParam(myCommand81, sdr.GetValue(31)) + ",";
                            sqlsent89 = sqlsent89 + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetValue(1)) + "," + AddParam(myCommand81, sdr.GetDateTime(12).ToString("yyyy-MM-dd")) + "," + AddParam(myCommand81, sss.ToString().PadLeft(6, '0')) + ")";
                        }

                        //=======================================
                        progressBar1.Value = sss;//添加了显示进度条
                        //=======================================

                        myCommand81.CommandText = sqlsent89;
                        // Each record is committed on its own. A failure partway leaves the
                        // earlier rows in place, and the outer catch reports the error.
                        myCommand81.ExecuteNonQuery();

                    }
                    // Both connections are closed only after every row is inserted, and the user
                    // is then asked to log in again.
                    conn888.Close();

                    conn8881.Close();
                    MessageBox.Show("过磅记录合并成功！重新登陆程序！");                   
                }

                catch (Exception ex)
                {
                    // Shows the provider's exception text after the failure message. Rows inserted
                    // before the failure stay in the target.
                    MessageBox.Show("过磅记录合并失败！" + ex.Message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one positional parameter per call and returns the placeholder for it. OLE DB binds
        /// "?" parameters by position, so each call's order must match its placeholder's place in
        /// the SQL. Convert.ToString turns null and DBNull into an empty string, and numbers and
        /// dates into text in the current culture, leaving conversion to the column type to the
        /// provider.
        /// </summary>
        private static string AddParam(OleDbCommand command, object value)
        {
            command.Parameters.AddWithValue("?", Convert.ToString(value));
            return "?";
        }
    }
}
