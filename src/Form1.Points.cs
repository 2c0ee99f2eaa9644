/*
 * Decides which numbered service, 1 to 10, stays selected in ClassMain.InterfaceCount given the
 * point balance in ClassMain.jifenNum, and relabels ten menu items to match. The one method
 * branches on the incoming InterfaceCount and may lower it to a smaller number when the balance is
 * under 100 or 200. It then writes the Text of all ten items from StringResources.StringTable and
 * stores the final number back. The ten items pair with the numbers 1 to 10 in the order most
 * branches assign them: the item paired with the final number gets its alternate string ID, and
 * every other item gets its default. Both inputs are shared static fields, so the outcome depends
 * on their values at the moment of the call, and each call starts from whatever number the
 * previous one left.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace pdf
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads ClassMain.InterfaceCount and
        /// ClassMain.jifenNum, but writes only InterfaceCount and the ten Text properties; jifenNum
        /// is never changed here. The chain tests the incoming number once, so the number a branch
        /// writes is not tested again in the same call. Calling again with the same balance gives
        /// the same result, because every number a branch can lower to has a branch that keeps it
        /// at that balance. A later rise in points never restores a higher pick, because nothing
        /// here remembers the number the user first chose.
        /// </summary>
        private void 判断积分()
        {
            // Services 1 to 3 form one group. Under 100 points the choice falls back to 1, from
            // 100 to 199 it falls back to 2, and 200 or more keeps 3. Both tests use <, so exactly
            // 100 gives 2 and exactly 200 keeps 3. A negative balance counts as under 100.
            if (ClassMain.InterfaceCount == 3)
            {
                // Example: 3 with 0 points, or with any negative balance, takes this first test. 3
                // with 250 fails both tests and reaches the final else of this group.
                if (ClassMain.jifenNum < 100)
                {
                    // Ending as 1 gives the first item its alternate 8562 in place of its default
                    // 8226, and the other nine get their defaults. Writing all ten clears whatever
                    // alternate an earlier call left, such as 8526 on the third item after a kept
                    // 3.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8562);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    // toolStripMenuItem8 and toolStripMenuItem9 pair with 9 and 10, outside this
                    // group, but they are still reset to 8448 and 8470 so that an alternate left
                    // on them by an earlier call does not stay.
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // The fallback is written back to InterfaceCount, so later code and the next
                    // call see 1, not the user's original pick.
                    ClassMain.InterfaceCount = 1;
                }
                else if (ClassMain.jifenNum < 200)
                {
                    // Ending as 2 moves the alternate to the second item, 8252 in place of 8498,
                    // and puts the first item back on 8226. 8252 appears only in results of 2.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8252);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // A later call starts from 2, whose branch checks only the 100 threshold, so a
                    // balance that reaches 200 again does not bring back 3.
                    ClassMain.InterfaceCount = 2;
                }
                else
                {
                    // Keeping 3 puts 8526 on the third item, the only place that ID is used, with
                    // the first two items on their defaults.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8526);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    // The two 有道 items keep 8404 and 8426 in every result except 7 and 8, so the 1
                    // to 3 group never uses their alternates.
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    ClassMain.InterfaceCount = 3;
                }
            }
            else if (ClassMain.InterfaceCount == 2)
            {
                // From 2 only the 100 threshold applies. With 100 or more points it stays 2, even
                // when the balance would also cover 3.
                if (ClassMain.jifenNum < 100)
                {
                    // The ten IDs here match the under-100 case of 3 exactly, so 2 and 3 below 100
                    // end in the same state.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8562);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // After this the stored value is 1, whose branch never checks points, so 1
                    // stays even after the balance grows.
                    ClassMain.InterfaceCount = 1;
                }
                else
                {
                    // These IDs match the 100 to 199 case of 3. Example: 2 with 500 points lands
                    // here and ends as 2 with 8252 on the second item.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8252);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    ClassMain.InterfaceCount = 2;
                }
            }
            else if (ClassMain.InterfaceCount == 1)
            {
                // 1 is the bottom of its group, so no point check is made and it is kept whatever
                // the balance.
                this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8562);
                // Same ten IDs as every other result of 1: only the first item is on its alternate
                // 8562.
                this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                // The value does not change, but the ten labels above are still rewritten, which
                // resets any alternate left by a different earlier selection.
                ClassMain.InterfaceCount = 1;
            }
            else if (ClassMain.InterfaceCount == 6)
            {
                // Services 4 to 6 form a second group with the same thresholds. Under 100 gives 4,
                // 100 to 199 gives 5, and 200 or more keeps 6. Example: 6 with 150 points becomes
                // 5, and toolStripMenuItem5 gets 8630 while toolStripMenuItem6 returns to 8370.
                if (ClassMain.jifenNum < 100)
                {
                    // Ending as 4 gives toolStripMenuItem4 its alternate 8596. The first three
                    // items go to their defaults 8226, 8498 and 8282, which clears any alternate
                    // from the 1 to 3 group.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8596);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // A later call that starts from 4 falls into the final else, which keeps 4
                    // without a point check, so the drop from 6 lasts for this selection.
                    ClassMain.InterfaceCount = 4;
                }
                else if (ClassMain.jifenNum < 200)
                {
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8630);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // The next call starts from 5, whose branch keeps 5 for any balance of 100 or
                    // more, so reaching 200 again does not restore 6.
                    ClassMain.InterfaceCount = 5;
                }
                else
                {
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    // Keeping 6 is the only case that uses 8666, placed on toolStripMenuItem6.
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8666);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    ClassMain.InterfaceCount = 6;
                }
            }
            else if (ClassMain.InterfaceCount == 5)
            {
                // From 5 only the 100 threshold matters. With 100 or more points it stays 5.
                if (ClassMain.jifenNum < 100)
                {
                    // Below 100 the outcome is 4 with 8596 on toolStripMenuItem4, the same as for
                    // 6, 9 and 10 below 100.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8596);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // As with the drop from 6, this leaves 4 stored, and the final else keeps it
                    // on every later call.
                    ClassMain.InterfaceCount = 4;
                }
                else
                {
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    // Here the two 有道 labels are set before toolStripMenuItem4, unlike the other
                    // branches. The order has no effect, because all ten labels are independent
                    // assignments.
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    // 8630 on toolStripMenuItem5 is the alternate paired with 5. It is used in
                    // every result of 5 and nowhere else.
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8630);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    ClassMain.InterfaceCount = 5;
                }
            }
            else if (ClassMain.InterfaceCount == 7)
            {
                // 7 and 8 never depend on the balance. They always keep their selection and only
                // get their own alternate label.
                this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                // 8702 on the first 有道 item is the alternate paired with 7. toolStripMenuItem4 to
                // 6 are reset to their defaults, which clears any alternate from an earlier 4 to 6
                // result.
                this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8702);
                this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                // Since the balance is not read here, 7 with zero or negative points still ends as
                // 7.
                ClassMain.InterfaceCount = 7;
            }
            else if (ClassMain.InterfaceCount == 8)
            {
                this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                // 8732 on the second 有道 item is the alternate paired with 8 and appears only in
                // this branch.
                this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8732);
                this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                ClassMain.InterfaceCount = 8;
            }
            else if (ClassMain.InterfaceCount == 9)
            {
                // 9 has no lower tier in its own group. Low balances drop it into the 4 to 6
                // group: under 100 it becomes 4, 100 to 199 it becomes 5, and 200 or more keeps 9.
                // Example: 9 with 120 points ends as 5, so toolStripMenuItem8 goes back to 8448
                // and toolStripMenuItem5 gets 8630.
                if (ClassMain.jifenNum < 100)
                {
                    // Example: 9 with 40 points ends here as 4, with toolStripMenuItem4 on 8596
                    // and toolStripMenuItem8 reset to its default 8448.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8596);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // A later call starts in the final else and keeps 4, so the earlier pick of 9
                    // is not recovered even if the balance rises.
                    ClassMain.InterfaceCount = 4;
                }
                else if (ClassMain.jifenNum < 200)
                {
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8630);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    // The stored value leaves the 9 and 10 numbers for the 4 to 6 group, and from
                    // then on the branch for 5 governs later calls.
                    ClassMain.InterfaceCount = 5;
                }
                else
                {
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    // Keeping 9 puts 8762 on toolStripMenuItem8, the only place that ID is used,
                    // while toolStripMenuItem4 to 6 stay on their defaults.
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8762);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    ClassMain.InterfaceCount = 9;
                }
            }
            else if (ClassMain.InterfaceCount == 10)
            {
                // 10 follows the same rule as 9. Under 100 it becomes 4, 100 to 199 it becomes 5,
                // and otherwise it is kept.
                if (ClassMain.jifenNum < 100)
                {
                    // This block writes the same IDs as the under-100 case of 9, so 9 and 10 below
                    // 100 end in identical state.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8596);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    ClassMain.InterfaceCount = 4;
                }
                else if (ClassMain.jifenNum < 200)
                {
                    // Example: 10 with 199 points ends here as 5. With exactly 200 it skips to the
                    // else below and stays 10.
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8630);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                    ClassMain.InterfaceCount = 5;
                }
                else
                {
                    this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                    this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                    this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                    this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8316);
                    this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                    this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                    this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                    this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                    this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                    // 8794 on toolStripMenuItem9 is the alternate paired with 10 and is used only
                    // here.
                    this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8794);
                    ClassMain.InterfaceCount = 10;
                }
            }
            else
            {
                // This branch catches 4 and every value not matched above, including 0, negatives
                // and anything above 10. All of them become 4 with no point check. That makes 4
                // both the floor of the second group and the result for any unknown value, so a
                // new service number must get its own branch above here, or it will silently turn
                // into 4.
                this.百度AI翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8226);
                // Every result of 4 writes the same IDs, with only toolStripMenuItem4 on 8596.
                // Only the assignment order differs from other branches, and that changes nothing.
                this.谷歌智能云翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8498);
                this.谷歌生物医学专用翻译ToolStripMenuItem.Text = StringResources.StringTable.GetString(8282);
                this.有道翻译英译中ToolStripMenuItem.Text = StringResources.StringTable.GetString(8404);
                this.有道翻译中译英ToolStripMenuItem.Text = StringResources.StringTable.GetString(8426);
                this.toolStripMenuItem4.Text = StringResources.StringTable.GetString(8596);
                this.toolStripMenuItem5.Text = StringResources.StringTable.GetString(8342);
                this.toolStripMenuItem6.Text = StringResources.StringTable.GetString(8370);
                this.toolStripMenuItem8.Text = StringResources.StringTable.GetString(8448);
                this.toolStripMenuItem9.Text = StringResources.StringTable.GetString(8470);
                // Together with the other branch endings, this write means InterfaceCount is
                // always a number from 1 to 10 when the method returns.
                ClassMain.InterfaceCount = 4;
            }
        }
    }
}
