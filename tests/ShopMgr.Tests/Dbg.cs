using System;
using System.IO;
using System.Linq;
using Xunit;
namespace ShopMgr.Tests {
public class Dbg { [Fact] public void Cfg() {
 LifeMgrDatabase.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1), form => {
  string log = string.Join("\n", File.ReadAllLines(LifeMgrUtils.LifeMgrPaths.LogPath + "Error.log").AsEnumerable().Reverse().Take(40).Reverse());
  string s = "db=" + LifeMgrDatabase.Scalar("SELECT COUNT(*) FROM ShoppingItem") + " view=" + DB.GlobalDBaccess.gShoppingItemViewTable.Rows.Count + " items=" + DB.GlobalDBaccess.gShoppingItemTable.Rows.Count
   + " bt=" + DB.GlobalDBaccess.gBrandTypeTable.Rows.Count + " lists=" + string.Join(",", form.TabbedLists.GetTotalViewableLists()) + " cur=" + (form.CurrentTreeList == null) + " nodes=" + JobData.ItemNodes(form).Length
   + " log=" + log;
  throw new Exception(s); }); } } }
