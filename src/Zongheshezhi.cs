/*
 * Checks the fee and deduction item names typed into this settings form for clashes before a save
 * goes ahead. panduanchongming runs a fixed chain of nested if/else tests. Each test takes one
 * trimmed text box value and compares it with shared names read from Form1denglu.main and with the
 * other boxes. The first test that matches ends the chain. It then either hands the name to
 * tishichongming, which picks a warning by the shared name it equals, or shows a message directly.
 * Form1denglu.main is only read here, and true comes back only when every test passes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security;
using System.DirectoryServices;
using System.Net.Sockets;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Imaging;

namespace JALBELIO
{
    public partial class Zongheshezhi : ImeForm
    {
        #region  数据  //判断数据是否重名
        //名称与收费功能或另扣设置里的名称重复时提示
        private void tishichongming(string mingcheng, string jiange)
        {
            // The name is tested against these four shared charge names as one group before
            // lingkou2name. A name that equals one of them gets the charge-function warning even
            // if it also equals lingkou2name. The == operator on strings is ordinal and
            // case-sensitive. The shared names are used as stored, with no Trim, while callers
            // pass trimmed box text.
            if (mingcheng == Form1denglu.main.yundanjianame ||
                mingcheng == Form1denglu.main.yunfeiname ||
                mingcheng == Form1denglu.main.koukuanname ||
                mingcheng == Form1denglu.main.kouyunfeiname)
            {
                // Example: yunfeiname holds 运费 and mingcheng is 运费. The dialog text becomes [运费]
                // followed by the notice that the name is already used under the charge functions,
                // with a caption saying the save failed. MessageBox.Show is modal, so the caller's
                // chain resumes only after the user closes the dialog.
                MessageBox.Show("[" + mingcheng + "] 这个名称！ 在高级设置--收费功能里 已经用过了！", " 保存失败！名称重复！");
            }
            else if (mingcheng == Form1denglu.main.lingkou2name)
            {
                // jiange is spliced between the deduction-settings path and the rest of the
                // sentence. Every caller in this document passes one or two spaces, so it only
                // changes spacing. When mingcheng equals none of the five shared names, neither
                // branch runs and no dialog appears. The caller then reports the clash only
                // through its return value.
                MessageBox.Show("[" + mingcheng + "] 这个名称！ 在高级设置--另扣设置里" + jiange + "已经用过了！", " 保存失败！名称重复！");
            }
        }

        /// <summary>
        /// Returns true only when every name test in the chain passes. It returns false as soon as
        /// one test matches or anything throws. The order is fixed: textBox2, the reserved word,
        /// rengongname, then textBox3, 39, 40, 4, 17, 14, 13, 18, 12, 11, 5, 6, 22, 21, 29, 30, 31,
        /// 35, 34, and last lingkou2name against a set of boxes. Each box is re-read and trimmed at
        /// every comparison, so leading or trailing spaces typed by the user never decide a clash.
        /// </summary>
        private bool panduanchongming()
        {
            // The bare catch below swallows any exception raised in here, including one from
            // reading the fields of Form1denglu.main. It turns the exception into a plain false
            // with no dialog, so the caller gets the same answer as for a name clash.
            try
            {
                // The result starts false and is set to true at one point only, the innermost else
                // at the very end of the chain. Each branch that finds a clash either leaves it
                // false and falls through to the final return, or returns false at once.
                bool jieguo = false;//是否检测重名
                #region   判断重名
                // First test: the trimmed textBox2 value against the shared names and the other
                // boxes. Example: textBox2 holds 扣款 and koukuanname is 扣款. The condition is true,
                // and tishichongming shows the charge-function warning for [扣款]. If textBox2
                // instead equals only textBox3, the condition is still true, but tishichongming
                // matches no shared name and shows nothing.
                if (textBox2.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                    textBox2.Text.Trim() == Form1denglu.main.koukuanname ||
                    textBox2.Text.Trim() == textBox39.Text.Trim() ||
                    textBox2.Text.Trim() == textBox40.Text.Trim() ||

                    textBox2.Text.Trim() == Form1denglu.main.yundanjianame ||
                    textBox2.Text.Trim() == Form1denglu.main.yunfeiname ||
                    textBox2.Text.Trim() == Form1denglu.main.lingkou2name ||
                    textBox2.Text.Trim() == textBox3.Text.Trim() ||
                    textBox2.Text.Trim() == textBox4.Text.Trim() ||
                    textBox2.Text.Trim() == textBox17.Text.Trim() ||
                    textBox2.Text.Trim() == textBox14.Text.Trim() ||
                    textBox2.Text.Trim() == textBox13.Text.Trim() ||
                    textBox2.Text.Trim() == textBox18.Text.Trim() ||
                    textBox2.Text.Trim() == textBox12.Text.Trim() ||
                    textBox2.Text.Trim() == textBox11.Text.Trim() ||
                    textBox2.Text.Trim() == textBox5.Text.Trim() ||
                    textBox2.Text.Trim() == textBox22.Text.Trim() ||
                    textBox2.Text.Trim() == textBox6.Text.Trim() ||
                    textBox2.Text.Trim() == textBox21.Text.Trim() ||
                    textBox2.Text.Trim() == textBox10.Text.Trim() ||
                    textBox2.Text.Trim() == textBox9.Text.Trim() ||
                    textBox2.Text.Trim() == textBox19.Text.Trim() ||
                    textBox2.Text.Trim() == textBox11.Text.Trim()

                    )
                {
                    //textBox2绑定  kouyunfeiname 扣运费设置     kouyunfeiname 扣运费设置   
                    tishichongming(textBox2.Text.Trim(), " ");
                    // Setting false here does not leave the method. Control skips every else
                    // branch below, and the closing braces lead straight to the final return,
                    // which hands back this false.
                    jieguo = false;
                }

                else
                {
                    // Second test, reached only when textBox2 is clear. The literal 应付款 is
                    // reserved, so it must not appear among the shared names or in the boxes
                    // listed. The constant is compared with stored shared names as well as typed
                    // text. For example, koukuanname holding 应付款 blocks the save whatever the user
                    // types in this form.
                    if (  "应付款" == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                    "应付款" == Form1denglu.main.koukuanname ||
                    "应付款" == textBox39.Text.Trim() ||
                    "应付款" == textBox40.Text.Trim() ||

                    "应付款" == Form1denglu.main.yundanjianame || //收费项目重复禁止保存 app里要的 ，运单件数不重复
                    "应付款" == Form1denglu.main.yunfeiname ||
                    "应付款" == Form1denglu.main.lingkou2name ||
                    "应付款" == textBox2.Text.Trim() ||
                    "应付款" == textBox3.Text.Trim() ||
                    "应付款" == textBox4.Text.Trim() ||
                    "应付款" == textBox17.Text.Trim() ||
                    "应付款" == textBox14.Text.Trim() ||
                    "应付款" == textBox13.Text.Trim() ||
                    "应付款" == textBox18.Text.Trim() ||
                    "应付款" == textBox12.Text.Trim() ||
                    "应付款" == textBox11.Text.Trim() ||
                    "应付款" == textBox5.Text.Trim() ||
                    "应付款" == textBox22.Text.Trim() ||
                    "应付款" == textBox6.Text.Trim() ||
                    "应付款" == textBox21.Text.Trim() ||
                    "应付款" == textBox10.Text.Trim() ||
                    "应付款" == textBox9.Text.Trim() ||
                    "应付款" == textBox19.Text.Trim() ||
                    "应付款" == textBox11.Text.Trim())
                    {
                        // This warning is shown directly, not through tishichongming, whose texts
                        // only point at the charge-function and deduction settings. It tells the
                        // user the word is held back for payment deductions and asks for another
                        // name.
                        MessageBox.Show("应付款 这个名称！ 已经用过了！此名称为软件扣货款 保留字段，请更换其他名字！", " 保存失败！名称重复！");

                        // Returns false at once instead of falling through to the final return.
                        // This and the rengongname test are the two clash paths that exit early.
                        jieguo = false; return false;
                    }
                    else
                    {
                        //不重名

                        if (Form1denglu.main.rengongname == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                 Form1denglu.main.rengongname == Form1denglu.main.koukuanname ||

                 Form1denglu.main.rengongname == textBox39.Text.Trim() ||
                 Form1denglu.main.rengongname == textBox40.Text.Trim() ||
                    Form1denglu.main.rengongname == Form1denglu.main.yundanjianame ||
                    Form1denglu.main.rengongname == Form1denglu.main.yunfeiname ||
                    Form1denglu.main.rengongname == Form1denglu.main.lingkou2name ||
                    Form1denglu.main.rengongname == textBox2.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox4.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox17.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox14.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox13.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox18.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox12.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox11.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox5.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox22.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox6.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox21.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox10.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox9.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox19.Text.Trim() ||
                    Form1denglu.main.rengongname == textBox11.Text.Trim() ||
         Form1denglu.main.rengongname == textBox3.Text.Trim()
        )
                        {
                            // Third test: rengongname from Form1denglu.main against the other
                            // shared names and the boxes. Both sides can be stored values, so
                            // rengongname and yunfeiname both holding 装卸 stop the save even when
                            // nothing typed in this form matches. The message points the user to
                            // the freight and loading-fee settings, where that name lives.
                            MessageBox.Show("[" + Form1denglu.main.rengongname + "] 这个名称！ 在【高端定制】--【运费设置】【装卸费设置】里 已经用过了！", " 保存失败！名称重复！");

                            // Returns false immediately, as the reserved-word test does, so none
                            // of the later box tests run after this dialog is closed.
                            jieguo = false; return false;
                        }
                        else
                        {
                            // Fourth test, for textBox3. Besides the shared names and the boxes in
                            // the textBox2 list, it also compares with textBox25 and textBox27. A
                            // textBox3 value equal to either of those is caught here, because no
                            // earlier test looks at them.
                            if (textBox3.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                    textBox3.Text.Trim() == Form1denglu.main.koukuanname ||
                    textBox3.Text.Trim() == textBox39.Text.Trim() ||
                    textBox3.Text.Trim() == textBox40.Text.Trim() ||

                    textBox3.Text.Trim() == Form1denglu.main.yundanjianame ||
                    textBox3.Text.Trim() == Form1denglu.main.yunfeiname ||
                    textBox3.Text.Trim() == Form1denglu.main.lingkou2name ||
                    textBox3.Text.Trim() == textBox2.Text.Trim() ||
                    textBox3.Text.Trim() == textBox4.Text.Trim() ||
                    textBox3.Text.Trim() == textBox17.Text.Trim() ||
                    textBox3.Text.Trim() == textBox14.Text.Trim() ||
                    textBox3.Text.Trim() == textBox13.Text.Trim() ||
                    textBox3.Text.Trim() == textBox18.Text.Trim() ||
                    textBox3.Text.Trim() == textBox12.Text.Trim() ||
                    textBox3.Text.Trim() == textBox11.Text.Trim() ||
                    textBox3.Text.Trim() == textBox5.Text.Trim() ||
                    textBox3.Text.Trim() == textBox22.Text.Trim() ||
                    textBox3.Text.Trim() == textBox6.Text.Trim() ||
                    textBox3.Text.Trim() == textBox21.Text.Trim() ||
                    textBox3.Text.Trim() == textBox10.Text.Trim() ||
                    textBox3.Text.Trim() == textBox9.Text.Trim() ||
                    textBox3.Text.Trim() == textBox19.Text.Trim() ||
                    textBox3.Text.Trim() == textBox11.Text.Trim() ||
                     textBox3.Text.Trim() == textBox27.Text.Trim() ||
                     textBox3.Text.Trim() == textBox27.Text.Trim() ||
                     textBox3.Text.Trim() == textBox25.Text.Trim()
                    )
                            {
                                //textBox3绑定 扣量2
                                tishichongming(textBox3.Text.Trim(), " ");
                                // From this test on, a match only records false. The remaining
                                // subjects are not examined, so one call reports at most one
                                // clash, even when the form holds several.
                                jieguo = false;
                            }
                            else
                            {
                                // textBox39 test. It compares with textBox3 and textBox40 as well
                                // as the shared names and the usual boxes. textBox39 also appears
                                // in the comparison list of every other box test, so a name typed
                                // there is checked as the subject here and as a comparand
                                // elsewhere.
                                if (textBox39.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                    textBox39.Text.Trim() == Form1denglu.main.koukuanname ||
                    textBox39.Text.Trim() == textBox3.Text.Trim() ||
                    textBox39.Text.Trim() == textBox40.Text.Trim() ||

                    textBox39.Text.Trim() == Form1denglu.main.yundanjianame ||
                    textBox39.Text.Trim() == Form1denglu.main.yunfeiname ||
                    textBox39.Text.Trim() == Form1denglu.main.lingkou2name ||
                    textBox39.Text.Trim() == textBox2.Text.Trim() ||
                    textBox39.Text.Trim() == textBox4.Text.Trim() ||
                    textBox39.Text.Trim() == textBox17.Text.Trim() ||
                    textBox39.Text.Trim() == textBox14.Text.Trim() ||
                    textBox39.Text.Trim() == textBox13.Text.Trim() ||
                    textBox39.Text.Trim() == textBox18.Text.Trim() ||
                    textBox39.Text.Trim() == textBox12.Text.Trim() ||
                    textBox39.Text.Trim() == textBox11.Text.Trim() ||
                    textBox39.Text.Trim() == textBox5.Text.Trim() ||
                    textBox39.Text.Trim() == textBox22.Text.Trim() ||
                    textBox39.Text.Trim() == textBox6.Text.Trim() ||
                    textBox39.Text.Trim() == textBox21.Text.Trim() ||
                    textBox39.Text.Trim() == textBox10.Text.Trim() ||
                    textBox39.Text.Trim() == textBox9.Text.Trim() ||
                    textBox39.Text.Trim() == textBox19.Text.Trim() ||
                    textBox39.Text.Trim() == textBox11.Text.Trim() ||
                     textBox39.Text.Trim() == textBox27.Text.Trim() ||
                     textBox39.Text.Trim() == textBox25.Text.Trim()
                    )
                                {
                                    // Example: textBox39 and textBox40 both hold 扣杂, and none of
                                    // the shared names is 扣杂. The condition is true through
                                    // textBox40, but tishichongming finds nothing to warn about.
                                    // The method returns false without a dialog.
                                    tishichongming(textBox39.Text.Trim(), " ");
                                    // The later tests run only when textBox2, the reserved word,
                                    // rengongname, textBox3 and textBox39 have all passed. A clash
                                    // here therefore stops the chain before textBox40 is tested as
                                    // a subject.
                                    jieguo = false;
                                }
                                else
                                {
                                    // textBox40 test. It lists textBox39 as well, so the 39 and 40
                                    // pair is compared from both sides. Its list also takes in
                                    // textBox25 and textBox27 at the end.
                                    if (textBox40.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                textBox40.Text.Trim() == Form1denglu.main.koukuanname ||
                                                        textBox40.Text.Trim() == textBox3.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox39.Text.Trim() ||

                                                        textBox40.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                        textBox40.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                        textBox40.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                        textBox40.Text.Trim() == textBox2.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox4.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox17.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox14.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox13.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox18.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox12.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox11.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox5.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox22.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox6.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox21.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox10.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox9.Text.Trim() ||
                                                        textBox40.Text.Trim() == textBox19.Text.Trim() ||
                                     textBox40.Text.Trim() == textBox11.Text.Trim() ||
                                    
                                     textBox40.Text.Trim() == textBox25.Text.Trim() ||
                                     textBox40.Text.Trim() == textBox27.Text.Trim()
                                    )
                                    {
                                        // The single space passed here shows up only if textBox40
                                        // equals lingkou2name. That is the one branch of
                                        // tishichongming that uses the second argument.
                                        tishichongming(textBox40.Text.Trim(), " ");
                                        // A clash here ends the chain with false. The later
                                        // subjects and the final lingkou2name check are skipped.
                                        jieguo = false;
                                    }
                                    else
                                    {
                                        // textBox4 test. Its list includes textBox3, which
                                        // together with the textBox3 test checks that pair from
                                        // both sides. It also reaches textBox25 and textBox27.
                                        if (textBox4.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                            textBox4.Text.Trim() == Form1denglu.main.koukuanname ||
                                                    textBox4.Text.Trim() == textBox39.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox40.Text.Trim() ||

                                                    textBox4.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                    textBox4.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                    textBox4.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                    textBox4.Text.Trim() == textBox2.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox3.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox17.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox14.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox13.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox18.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox12.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox11.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox5.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox22.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox6.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox21.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox10.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox9.Text.Trim() ||
                                                    textBox4.Text.Trim() == textBox19.Text.Trim() ||
                                     textBox4.Text.Trim() == textBox11.Text.Trim() ||
                                    
                                     textBox4.Text.Trim() == textBox27.Text.Trim() ||
                                     textBox4.Text.Trim() == textBox25.Text.Trim()
                                    )
                                        {
                                            //textBox4绑定  扣量二设置   
                                            tishichongming(textBox4.Text.Trim(), "  ");
                                            // The two spaces passed just above differ from the
                                            // single space used for textBox2 and textBox3. The
                                            // difference changes only the spacing of the
                                            // deduction-settings warning.
                                            jieguo = false;
                                        }
                                        else
                                        {
                                            // Example: textBox17 holds 件数 and yundanjianame is 件数.
                                            // The condition matches on yundanjianame, and
                                            // tishichongming shows the charge-function warning
                                            // naming [件数], because yundanjianame is in its first
                                            // group.
                                            if (textBox17.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                textBox17.Text.Trim() == Form1denglu.main.koukuanname ||
                                                textBox17.Text.Trim() == textBox39.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox40.Text.Trim() ||

                                                textBox17.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                textBox17.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                textBox17.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                textBox17.Text.Trim() == textBox2.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox3.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox4.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox14.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox13.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox18.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox12.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox11.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox5.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox22.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox6.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox21.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox10.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox9.Text.Trim() ||
                                                textBox17.Text.Trim() == textBox19.Text.Trim() ||
                                     textBox17.Text.Trim() == textBox11.Text.Trim())
                                            {
                                                //textBox17绑定 运单件数设置
                                                tishichongming(textBox17.Text.Trim(), " ");
                                                // This test sits inside the else of the textBox4
                                                // test, whose list includes textBox17. So textBox17
                                                // equal to textBox4 was already caught there and
                                                // never reaches this branch.
                                                jieguo = false;
                                            }
                                            else
                                            {
                                             // textBox14 test. Its pairs with textBox2, 3, 39, 40,
                                             // 4 and 17 were already tested from the other side,
                                             // since each of those lists textBox14. A new match
                                             // here can only come from a shared name or from a box
                                             // not yet tested as a subject.
                                             if (textBox14.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                    textBox14.Text.Trim() == Form1denglu.main.koukuanname ||
                                                    textBox14.Text.Trim() == textBox39.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox40.Text.Trim() ||

                                                    textBox14.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                    textBox14.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                    textBox14.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                    textBox14.Text.Trim() == textBox2.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox3.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox4.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox17.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox13.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox18.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox12.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox11.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox5.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox22.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox6.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox21.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox10.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox9.Text.Trim() ||
                                                    textBox14.Text.Trim() == textBox19.Text.Trim() ||
                                     textBox14.Text.Trim() == textBox11.Text.Trim())
                                                {
                                                    // Example: textBox14 holds 代收 and lingkou2name is
                                                    // 代收. The first group in tishichongming does not
                                                    // match, so its second branch shows the
                                                    // deduction-settings warning with the single space
                                                    // passed here spliced into the text.
                                                    tishichongming(textBox14.Text.Trim(), " ");
                                                    // jieguo stays false. True is assigned only deep
                                                    // inside the else chain, and this branch skips all
                                                    // of it, so no later step can change the result.
                                                    jieguo = false;
                                                }
                                                else
                                                {
                                                    // This list includes yundanjianame,
                                                    // yunfeiname and lingkou2name, so a clash of
                                                    // textBox13 with those names is caught at this
                                                    // step.
                                                    if (textBox13.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                        textBox13.Text.Trim() == Form1denglu.main.koukuanname ||
                                                        textBox13.Text.Trim() == textBox39.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox40.Text.Trim() ||
                                                      

                                                        textBox13.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                        textBox13.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                        textBox13.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                        textBox13.Text.Trim() == textBox2.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox3.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox4.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox17.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox14.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox18.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox12.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox11.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox5.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox22.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox6.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox21.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox10.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox9.Text.Trim() ||
                                                        textBox13.Text.Trim() == textBox19.Text.Trim() ||
                                         textBox13.Text.Trim() == textBox11.Text.Trim())
                                                    {
                                                        //textBox13绑定   里程费设置
                                                        tishichongming(textBox13.Text.Trim(), "  ");
                                                        // Example: textBox13 and textBox18 both hold 里程, and
                                                        // no shared name is 里程. The condition is true
                                                        // through textBox18, tishichongming finds nothing to
                                                        // report, and the method returns false without a
                                                        // dialog.
                                                        jieguo = false;
                                                    }
                                                    else
                                                    {
                                                        // textBox18 test. Its pairs with textBox2, 3, 39,
                                                        // 40, 4, 17, 14 and 13 have all been tested from the
                                                        // other side already. So this step adds the shared
                                                        // names and the boxes still to come.
                                                        if (textBox18.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                            textBox18.Text.Trim() == Form1denglu.main.koukuanname ||
                                                            textBox18.Text.Trim() == textBox39.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox40.Text.Trim() ||

                                                            textBox18.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                            textBox18.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                            textBox18.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                            textBox18.Text.Trim() == textBox2.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox3.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox4.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox17.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox14.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox13.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox12.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox11.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox5.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox22.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox6.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox21.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox10.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox9.Text.Trim() ||
                                                            textBox18.Text.Trim() == textBox19.Text.Trim() ||
                                             textBox18.Text.Trim() == textBox11.Text.Trim())
                                                        {
                                                            //textBo18绑定 运费设置
                                                            tishichongming(textBox18.Text.Trim(), " ");
                                                            // A match here returns false through the final
                                                            // return. textBox12 and every later subject are
                                                            // skipped for this call.
                                                            jieguo = false;
                                                        }
                                                        else
                                                        {
                                                            // textBox12 test, same shape as the others. A value
                                                            // such as 包车 equal to koukuanname is caught here
                                                            // with the charge-function warning, unless an
                                                            // earlier subject holding 包车 stopped the chain
                                                            // first.
                                                            if (textBox12.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                textBox12.Text.Trim() == Form1denglu.main.koukuanname ||
                                                                textBox12.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox40.Text.Trim() ||

                                                                textBox12.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox12.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox12.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox12.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox21.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox12.Text.Trim() == textBox19.Text.Trim() ||
                                                 textBox12.Text.Trim() == textBox11.Text.Trim())
                                                            {
                                                                //textBo12绑定  包车费
                                                                tishichongming(textBox12.Text.Trim(), "  ");
                                                                // Order example: textBox12 and textBox5 both hold
                                                                // 包车. This test stops the chain before textBox5 is
                                                                // ever tested as a subject, so the report always
                                                                // names the earlier box's text.
                                                                jieguo = false;
                                                            }
                                                            else
                                                            {
                                                                // textBox11 test. Its list holds the five shared
                                                                // names, textBox39 and textBox40, every earlier box
                                                                // subject, and the boxes 5, 22, 6, 21, 10, 9 and 19
                                                                // that come later or are never subjects.
                                                                if (textBox11.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                    textBox11.Text.Trim() == Form1denglu.main.koukuanname ||
                                                                textBox11.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox40.Text.Trim() ||

                                                                textBox11.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox11.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox11.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox11.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox21.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox11.Text.Trim() == textBox19.Text.Trim()
                                                                    )
                                                                {
                                                                    //textBo11绑定  扣杂费费率 设置   
                                                                    tishichongming(textBox11.Text.Trim(), " ");
                                                                    // A match ends the chain here. textBox5 through
                                                                    // textBox34 are then not tested as subjects in this
                                                                    // call, so a clash among them goes unreported until
                                                                    // this one is resolved.
                                                                    jieguo = false;
                                                                }
                                                                else
                                                                {
                                                                    // textBox5 test. It compares with every earlier
                                                                    // subject from textBox2 to textBox11 and with
                                                                    // textBox22, 6, 21, 10, 9 and 19. Pairs with earlier
                                                                    // subjects were mostly tested from their side
                                                                    // already, so new matches come chiefly from the
                                                                    // shared names and the later boxes.
                                                                    if (textBox5.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                        textBox5.Text.Trim() == Form1denglu.main.koukuanname ||
                                                                textBox5.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox40.Text.Trim() ||

                                                                textBox5.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox5.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox5.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox5.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox21.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox5.Text.Trim() == textBox19.Text.Trim()
                                                                        )
                                                                    { 
                                                                        //textBox5绑定   带货金额设置
                                                                        tishichongming(textBox5.Text.Trim(), "  ");
                                                                        // Example: textBox5 holds 运费 and yunfeiname is 运费.
                                                                        // tishichongming shows the charge-function warning
                                                                        // for [运费], the two spaces go unused, and false is
                                                                        // returned.
                                                                        jieguo = false;
                                                                    }
                                                                    else
                                                                    {
                                                                        // textBox6 test. Its list adds textBox25 and
                                                                        // textBox27 to the shared names and the usual boxes,
                                                                        // and it includes textBox22 and textBox5.
                                                                        if (textBox6.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                         textBox6.Text.Trim() == Form1denglu.main.koukuanname ||
                                                                textBox6.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox40.Text.Trim() ||

                                                                textBox6.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox6.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox6.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox6.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox5.Text.Trim() ||
                                                                
                                                                textBox6.Text.Trim() == textBox25.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox27.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox21.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox6.Text.Trim() == textBox19.Text.Trim()

                                                                        )
                                                                        {
                        
                                                                            //textBox6绑定   里程费包车费运输费合计金额
                                                                            tishichongming(textBox6.Text.Trim(), "  ");
                                                                            // The two-space argument again matters only for a
                                                                            // match with lingkou2name, where it is placed inside
                                                                            // the deduction-settings sentence.
                                                                            jieguo = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            // textBox22 test. It compares with textBox6,
                                                                            // textBox5 and textBox21 as well as textBox27 and
                                                                            // textBox25. The pair with textBox6 is thus checked
                                                                            // from both sides, because the textBox6 list
                                                                            // contains textBox22.
                                                                            if (textBox22.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                                textBox22.Text.Trim() == Form1denglu.main.koukuanname ||
                                                                textBox22.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox40.Text.Trim() ||

                                                                textBox22.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox22.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox22.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox22.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox21.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox19.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox27.Text.Trim() ||
                                                                textBox22.Text.Trim() == textBox25.Text.Trim()
                                                                                )
                                                                            {
                                                                                //textBox22绑定   保价费设置
                                                                                tishichongming(textBox22.Text.Trim(), "  ");
                                                                                // A clash here leaves false. The remaining subjects,
                                                                                // textBox21, 29, 30, 31, 35 and 34, and the final
                                                                                // lingkou2name check are not run.
                                                                                jieguo = false;
                                                                            }
                                                                            else
                                                                            {
                                                                                // textBox21 test. It compares with the shared names,
                                                                                // textBox39, textBox40, every earlier box subject,
                                                                                // and textBox10, 9 and 19. Its pair with textBox22
                                                                                // was already tested from the textBox22 side, which
                                                                                // lists textBox21.
                                                                                if (textBox21.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                                    textBox21.Text.Trim() == Form1denglu.main.koukuanname ||
                                                                textBox21.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox40.Text.Trim() ||

                                                                textBox21.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox21.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox21.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox21.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox21.Text.Trim() == textBox19.Text.Trim()
                                                                                    )
                                                                                {
                                                                                    //textBox21绑定   保险费设置
                                                                                    tishichongming(textBox21.Text.Trim(), "  ");
                                                                                    // Example: textBox21 holds 保险 and kouyunfeiname is
                                                                                    // 保险. tishichongming matches its first group and
                                                                                    // shows the charge-function warning. The method then
                                                                                    // returns false through the final return.
                                                                                    jieguo = false;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // textBox29 test. Besides the shared names and the
                                                                                    // earlier boxes, it adds textBox30. This is the
                                                                                    // first test to bring textBox30 into a comparison,
                                                                                    // so a textBox29 and textBox30 pair is caught here.
                                                                                    if (textBox29.Text.Trim() == Form1denglu.main.kouyunfeiname ||
                                                                textBox29.Text.Trim() == Form1denglu.main.koukuanname ||
                                                                textBox29.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox29.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox29.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox29.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox40.Text.Trim() ||
                                                                        textBox29.Text.Trim() == textBox30.Text.Trim() ||
                                                                                       textBox29.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox29.Text.Trim() == textBox19.Text.Trim()
                                                                                        )
                                                                                    {
                                                                                        //textBox29绑定   回单
                                                                                        tishichongming(textBox29.Text.Trim(), "  ");
                                                                                        // A match here stops the chain before textBox30 is
                                                                                        // tested as a subject.
                                                                                        jieguo = false;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // textBox30 test. Its list spans the shared names,
                                                                                        // the earlier box subjects, textBox21, textBox39,
                                                                                        // textBox40, textBox27 and textBox25, and it lists
                                                                                        // textBox11 and textBox5 twice. The shared names
                                                                                        // come first, so a clash with one of them is found
                                                                                        // on the earliest comparisons of the condition.
                                                                                        if (textBox30.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                                            textBox30.Text.Trim() == Form1denglu.main.koukuanname ||

                                                                                            textBox30.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                                            textBox30.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                                            textBox30.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                                            textBox30.Text.Trim() == textBox2.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox3.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox4.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox17.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox14.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox13.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox18.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox12.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox11.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox6.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox5.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox22.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox10.Text.Trim() ||
                                                                                            textBox30.Text.Trim() == textBox9.Text.Trim() ||
                                                               textBox30.Text.Trim() == textBox19.Text.Trim() || textBox30.Text.Trim() == textBox21.Text.Trim()
                                                                                            || textBox30.Text.Trim() == textBox40.Text.Trim() ||textBox30.Text.Trim() == textBox39.Text.Trim()  
                                                               || textBox30.Text.Trim() == textBox27.Text.Trim() ||textBox30.Text.Trim() == textBox25.Text.Trim()
                                                               || textBox30.Text.Trim() == textBox11.Text.Trim() ||textBox30.Text.Trim() == textBox5.Text.Trim()
                                                                                            )
                                                                                        {
                                                                                            //textBox30绑定   送货装卸
                                                                                            tishichongming(textBox30.Text.Trim(), "  ");
                                                                                            // Example: textBox30 holds 装卸 and lingkou2name is
                                                                                            // 装卸. tishichongming shows the deduction-settings
                                                                                            // warning, with the two spaces passed here inserted
                                                                                            // into the text.
                                                                                            jieguo = false;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // textBox31 test. It compares with textBox34, which
                                                                                            // is tested later as a subject, and with textBox30,
                                                                                            // textBox27 and textBox25, as well as the shared
                                                                                            // names and the earlier boxes.
                                                                                            if (textBox31.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                                                textBox31.Text.Trim() == Form1denglu.main.koukuanname || textBox31.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox40.Text.Trim() ||
                                       textBox31.Text.Trim() == textBox3.Text.Trim() || textBox31.Text.Trim() == textBox34.Text.Trim() ||

                                                                textBox31.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox31.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox31.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox31.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox19.Text.Trim()
                                                                || textBox31.Text.Trim() == textBox30.Text.Trim()||

                                                                textBox31.Text.Trim() == textBox27.Text.Trim() ||
                                                                textBox31.Text.Trim() == textBox25.Text.Trim()


                                                                                                )
                                                                                            { 
                                                                                                //textBox31绑定   增值服务设置
                                                                                                tishichongming(textBox31.Text.Trim(), " ");
                                                                                                // The single space passed to tishichongming above
                                                                                                // only affects the deduction-settings wording.
                                                                                                // Either way the result stays false and the chain
                                                                                                // ends.
                                                                                                jieguo = false;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // textBox35 test. It compares with textBox34,
                                                                                                // textBox30 and textBox31, so a textBox35 value
                                                                                                // equal to any of those is caught here, and it also
                                                                                                // reaches textBox27 and textBox25.
                                                                                                if (textBox35.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                                                    textBox35.Text.Trim() == Form1denglu.main.koukuanname || textBox35.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox40.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox34.Text.Trim() ||

                                                                textBox35.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox35.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox35.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox35.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox19.Text.Trim()
                                                                || textBox35.Text.Trim() == textBox30.Text.Trim()
             || textBox35.Text.Trim() == textBox31.Text.Trim()
                                                                || textBox35.Text.Trim() == textBox27.Text.Trim() ||
                                                                textBox35.Text.Trim() == textBox25.Text.Trim()
                                                                                                   )
                                                                                                { 
                                                                                                    //textBox35绑定   中转运费设置
                                                                                                    tishichongming(textBox35.Text.Trim(), "  ");
                                                                                                    // A match returns false without testing textBox34 as
                                                                                                    // a subject. A clash between textBox34 and textBox35
                                                                                                    // was already caught by this test, which lists
                                                                                                    // textBox34.
                                                                                                    jieguo = false;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Last box test, for textBox34. It lists textBox21
                                                                                                    // first, then the shared names, the earlier boxes,
                                                                                                    // textBox30, textBox27 and textBox25. A match on
                                                                                                    // textBox21 is reported differently from the others
                                                                                                    // in the branch below.
                                                                                                    if (textBox34.Text.Trim() == textBox21.Text.Trim() ||
                                                                                                        textBox34.Text.Trim() == Form1denglu.main.kouyunfeiname || //跟扣运费 名称一样
                                                                                                        textBox34.Text.Trim() == Form1denglu.main.koukuanname || textBox34.Text.Trim() == textBox39.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox40.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox21.Text.Trim() ||

                                                                textBox34.Text.Trim() == Form1denglu.main.yundanjianame ||
                                                                textBox34.Text.Trim() == Form1denglu.main.yunfeiname ||
                                                                textBox34.Text.Trim() == Form1denglu.main.lingkou2name ||
                                                                textBox34.Text.Trim() == textBox2.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox3.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox4.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox17.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox14.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox13.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox18.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox12.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox11.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox6.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox5.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox22.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox10.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox9.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox19.Text.Trim()
                                                                || textBox34.Text.Trim() == textBox30.Text.Trim()
             || textBox34.Text.Trim() == textBox27.Text.Trim() ||
                                                                textBox34.Text.Trim() == textBox25.Text.Trim()
                                                                                                        )
                                                                                                    {
                                                                                                        //textBox34绑定   提成设置
                                                                                                        if (textBox34.Text.Trim() != Form1denglu.main.yundanjianame && textBox34.Text.Trim() == textBox21.Text.Trim())
                                                                                                        {
                                                                                                            // When textBox34 equals textBox21 and is not
                                                                                                            // yundanjianame, a plain duplicate message is shown.
                                                                                                            // It names no settings page, since tishichongming
                                                                                                            // would find no shared name to point at. Example:
                                                                                                            // textBox34 and textBox21 both hold 保险, while
                                                                                                            // yundanjianame is 件数, so this dialog appears.
                                                                                                            MessageBox.Show("[" + textBox34.Text.Trim() + "] 这个名称！已经用过了！", " 保存失败！名称重复！");
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Any other match goes through tishichongming. It
                                                                                                            // warns if the name is one of the shared names and
                                                                                                            // stays silent if the clash is only with another
                                                                                                            // box.
                                                                                                            tishichongming(textBox34.Text.Trim(), "  ");
                                                                                                        }
                                                                                                        // Both sub-branches end with false, so a textBox34
                                                                                                        // clash blocks the save whether or not a dialog was
                                                                                                        // shown.
                                                                                                        jieguo = false;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Final check, reached only after every subject
                                                                                                        // passed. The earlier tests already compared
                                                                                                        // lingkou2name with textBox2, 3, 4, 17, 14, 13, 18,
                                                                                                        // 12, 11, 6, 5 and 22. So a match here can only come
                                                                                                        // from textBox10, textBox9 or textBox19, which never
                                                                                                        // appear as subjects.
                                                                                                        if (Form1denglu.main.lingkou2name == textBox2.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox3.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox4.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox17.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox14.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox13.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox18.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox12.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox11.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox6.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox5.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox22.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox10.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox9.Text.Trim() ||
                                                                                                            Form1denglu.main.lingkou2name == textBox19.Text.Trim()


                                                                                                            )
                                                                                                        {
                                                                                                            // jieguo is set before the dialog, so the result is
                                                                                                            // false whether or not the user reads the warning.
                                                                                                            // Control then falls through to the final return.
                                                                                                            jieguo = false;
                                                                                                            // Example: lingkou2name is 扣量 and textBox10 holds
                                                                                                            // 扣量. The text says that to use 扣量 here the user
                                                                                                            // must first rename the second deduction in the
                                                                                                            // deduction settings to something else, such as 扣杂.
                                                                                                            // The caption names the existing lingkou2name.
                                                                                                            MessageBox.Show("如您执意要将：扣量 改为" + Form1denglu.main.lingkou2name + " 请先到【高级设置】-【另扣设置】-把 扣二 的名称改为其它名字如：扣杂", Form1denglu.main.lingkou2name + " 名称已存在！错误警告！");

                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Only point where the result becomes true. It is
                                                                                                            // reached when textBox2, the reserved word,
                                                                                                            // rengongname, all twenty box subjects and the
                                                                                                            // lingkou2name check have each found no clash.
                                                                                                            jieguo = true;

                                                                                                        }
                                                                                                    }//提成设置
                                                                                                }//中转运费设置
                                                                                            }//增值服务设置
                                                                                        }//送货装卸
                                                                                    }//回单
                                                                                }//保险费设置
                                                                            }//保价费设置
                                                                        }//运输费  11设置
                                                                    }//带货金额设置
                                                                }//扣杂费费率  设置 
                                                            }//包车费
                                                        }//运费设置
                                                    }//里程费设置
                                                }//代收勾兑设置
                                            }//运单件数设置
                                        }//扣量二设置
                                    }//扣量二设置
                                }//扣量二设置
                            }//扣量2绑定
                        }//rengongname
                    }//"应付款" != Form1denglu.main.kouyunfeiname
                }
                #endregion
                // Hands back the flag set by whichever branch ran. The reserved-word and
                // rengongname paths have already returned false before this point.
                return jieguo;
            }
            catch
            { return false; }

        }
        #endregion

    }
}
