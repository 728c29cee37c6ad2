/*
 * Brings an Access database schema up to date by running a fixed sequence of ALTER TABLE and
 * UPDATE statements through AccessHelper.ExecuteNonQuery on the given connection string. Each
 * group sits in its own try block whose catch discards the exception, so a failing step never
 * stops the later groups and the method never reports an error to its caller. Within one try
 * block, a statement runs only if the statements before it in that block succeeded.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO{
public partial class shujukuDAL{
/// <summary>
		/// 卡号系统升级专用
		/// </summary>
		/// <param name="connectstring">连接字符串</param>
		public void kahaotiaomaziduan(string connectstring)
		{
			try {
				// If this ALTER throws, for example because the columns already exist, the UPDATE
				// below is skipped and existing rows keep whatever values they have.
				string temp_kahaotiaoma = @"alter table[chengzhong] add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma);
				string temp_kahaotiaoma1 = @"update chengzhong set tiaoma='0',kahao='0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				string temp_liushuihao = @"alter table[chengzhong] add [jiesuanliushui] nvarchar(7) default '_',[piciliushui] nvarchar(7) default '_'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_liushuihao);
				string temp_liushuihao1 = @"update chengzhong set jiesuanliushui='_',piciliushui='_'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_liushuihao1);
			} catch (Exception) {
			}
			try {
				string temp_kahaotiaoma = @"alter table[huayan] add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma);
				string temp_kahaotiaoma1 = @"update huayan set tiaoma='0',kahao='0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				// These three ALTERs share one try block, so if the emp change throws, emplianwang
				// and emphuayan are left unchanged as well.
				string sql = @"ALTER TABLE emp add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
				AccessHelper.ExecuteNonQuery(connectstring,sql);
				string sql1 = @"ALTER TABLE emplianwang add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
				AccessHelper.ExecuteNonQuery(connectstring,sql1);
				string sql2 = @"ALTER TABLE emphuayan add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
				AccessHelper.ExecuteNonQuery(connectstring,sql2);
			} catch (Exception) {
			}
			try {
				string temp_kahaotiaoma = @"alter table[yucunkuan] add [kahao] nvarchar(50) default '0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma);
				string temp_kahaotiaoma1 = @"update yucunkuan set kahao='0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				// This is separate from the kahao block above, so these float columns are still
				// added when kahao already exists on yucunkuan.
				string temp_kahaotiaoma = @"alter table[yucunkuan] add [yuduntixing] float default 0,[yukuantixing] float default 0";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma);
				string temp_kahaotiaoma1 = @"update yucunkuan set yukuantixing = 0,yuduntixing = 0";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				string temp_kahaotiaoma = @"alter table[chechehao] add [kahao] nvarchar(50) default '0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma);
				string temp_kahaotiaoma1 = @"update chechehao set kahao='0'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			#region 进出货单相关字段修改
			try {
				// Widening bdleixnei before the UPDATE below lets the fixed value fit. The UPDATE
				// has its own try block, so it still runs if this ALTER fails.
				string temp_kahaotiaoma1 = @"ALTER TABLE jinchuhuo ALTER COLUMN [bdleixnei] nvarchar(100)";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				// Overwrites bdleixnei in every jinchuhuo row with the same literal, whatever the
				// row held before.
				string temp_kahaotiaoma1 = @"update jinchuhuo set bdleixnei ='0^Code_128_A^^^1^'";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				string temp_kahaotiaoma1 = @"ALTER TABLE jinchuhuo ALTER COLUMN [dibunei] nvarchar(240)";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				string temp_kahaotiaoma1 = @"ALTER TABLE jinchuhuo ALTER COLUMN [danweinamenei] nvarchar(240)";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				string temp_kahaotiaoma1 = @"ALTER TABLE jinchuhuo ALTER COLUMN [guigenamenei] nvarchar(240)";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			try {
				string temp_kahaotiaoma1 = @"ALTER TABLE jinchuhuo ALTER COLUMN [guigenamexiao] nvarchar(240)";
				AccessHelper.ExecuteNonQuery(connectstring,temp_kahaotiaoma1);
			} catch (Exception) {
			}
			#endregion
		}
		
		/// <summary>
		/// Application.StartupPath is read when each instance is constructed, so the path points at
		/// data\db1.mdb under the running executable's folder.
		/// </summary>
		private string bendiAccessSQL = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + Application.StartupPath + "\\data\\" + "db1.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
      
        /// <summary>
        /// The constructor does nothing beyond running the field initializer above.
        /// </summary>
        public shujukuDAL()
        {
            
        }
    }
}
