/*
 * Declares two enums, one naming the fields a master-data change can carry and one naming add,
 * delete, rename, move and alternate-name actions on departments, products and brand types.
 */
using System.Reflection;


namespace ShopMgr.DB {
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	class MasterDataChange {
		public enum ChangedData {ParentName, OldDept, NewDept, OldParentName, OldName, AlternateNames, OldAlternateNames};
		public enum TableAction {DeptAdded, DeptDeleted, DeptRenamed, DeptMoved, DeptAltNamesChange,
								ProductAdded, ProductDeleted, ProductRenamed, ProductMoved, ProductAltNamesChange,
								BrandTypeAdded, BrandTypeDeleted, BrandTypeRenamed, BrandTypeMoved};

		public MasterDataChange() {
		}
	}
}
