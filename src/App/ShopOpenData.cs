/*
 * Records which rods, and which items of the Food, Ability and Special categories, are on sale.
 * Each category is a list of master ids with a newMark per entry, plus one new-product flag per
 * list. Initialize fills the lists with BSkillLevel 1 products, and the OpenNew methods append
 * single products and raise that list's flag. Reset drops products unlocked by skill level and
 * clears all flags, and the Remove methods clear single flags. The outer class serializes with
 * MessagePack property-name keys, while OpenProduct uses integer keys.
 */
using System.Collections.Generic;
using MsgPack = MessagePack;
using System.Runtime.Serialization;
using App.MasterData;


namespace App {

	[MsgPack.MessagePackObject(true)]
	public class ShopOpenData {
		/// <summary>
		/// Derived from the four flags and excluded from both serializers, so it is recomputed on
		/// each read rather than stored.
		/// </summary>
		[IgnoreDataMember]
		[MsgPack.IgnoreMemberAttribute]
		public bool existsAnyNewProduct {
			get { return this.existsAnyNewRod || this.existsAnyNewFood || this.existsAnyNewAbility || this.existsAnyNewSpecial; }
		}
		public bool existsAnyNewRod{ get; set; }
		public bool existsAnyNewFood{ get; set; }
		public bool existsAnyNewAbility{ get; set; }
		public bool existsAnyNewSpecial{ get; set; }


		/// <summary>
		/// Keys 0 and 1 fix the serialized layout, so renumbering them changes how saved data is
		/// read.
		/// </summary>
		[DataContract]
		[MsgPack.MessagePackObject(false)]
		public class OpenProduct {
			[DataMember]
			[MsgPack.Key(0)]
			public int masterID { get; set; }
			[DataMember]
			[MsgPack.Key(1)]
			public bool newMark { get; set; }

			public OpenProduct() {}
		}

		public List<OpenProduct> openedRodList { get; set; }
		public List<OpenProduct> openedFoodList { get; set; }
		public List<OpenProduct> openedAbilityList { get; set; }
		public List<OpenProduct> openedSpecialList { get; set; }

		/// <summary>
		/// Replaces all four lists, discarding any earlier entries. It adds only products with
		/// BSkillLevel 1, each with newMark false, and skips items of any other category. The flags
		/// are not touched.
		/// </summary>
		public void Initialize () {
			this.openedRodList	=	new List<OpenProduct>();
			for(int i = 0; i < Rod.shopOrderRecords.Length; i += 1) {
				var rod	=	Rod.shopOrderRecords[i];
				if(rod.BSkillLevel == 1) {
					var product	=	new OpenProduct();
					product.masterID	=	(int)rod.id;
					product.newMark		=	false;
					this.openedRodList.Add(product);
				}
			}

			this.openedFoodList		=	new List<OpenProduct>();
			this.openedAbilityList	=	new List<OpenProduct>();
			this.openedSpecialList	=	new List<OpenProduct>();
			for(int i = 0; i < Item.shopOrderRecords.Length; i += 1) {
				var item	=	Item.shopOrderRecords[i];
				if(item.BSkillLevel == 1) {
					switch(item.category) {
					case MasterEnum.ItemCategory.ItemCategory_Food:
						this.openedFoodList.Add(new OpenProduct(){ masterID = (int)item.id, newMark = false });
						break;
					case MasterEnum.ItemCategory.ItemCategory_Ability:
						this.openedAbilityList.Add(new OpenProduct(){ masterID = (int)item.id, newMark = false });
						break;
					case MasterEnum.ItemCategory.ItemCategory_Special:
						this.openedSpecialList.Add(new OpenProduct(){ masterID = (int)item.id, newMark = false });
						break;
					}
				}
			}
		}



		public void OpenNewRod (MasterEnum.Rod id) {
			// The mark is set only when the inventory check reports no such rod. The |= keeps the
			// flag true once any rod has raised it, even if later rods get no mark.
			var newMart = !GameData.current.inventory.ExistsRodForShop(id);
			this.openedRodList.Add(new OpenProduct() { masterID = (int)id, newMark = newMart});
			this.existsAnyNewRod |= newMart	;
		}
		public void OpenNewFood (MasterEnum.Item id) {
			// Food, ability and special products always get newMark true and raise their list's
			// flag.
			this.openedFoodList.Add(new OpenProduct() { masterID = (int)id, newMark = true });
			this.existsAnyNewFood	=	true;
		}
		public void OpenNewAbility (MasterEnum.Item id) {
			this.openedAbilityList.Add(new OpenProduct() { masterID = (int)id, newMark = true });
			this.existsAnyNewAbility	=	true;
		}
		public void OpenNewSpecial (MasterEnum.Item id) {
			this.openedSpecialList.Add(new OpenProduct() { masterID = (int)id, newMark = true });
			this.existsAnyNewSpecial	=	true;
		}

		/// <summary>
		/// Removes each product whose BSkillLevel is at most skillLevel and not 1, keeping level-1
		/// products and those above skillLevel. For skillLevel 2, level-2 entries go, while level 1
		/// and level 3 stay.
		/// </summary>
		public void Reset (int skillLevel) {
			// 削除するため、i は逆進
			for(int i = this.openedRodList.Count - 1; i >= 0; i -= 1) {
				var rod = Rod.Select((MasterEnum.Rod)this.openedRodList[i].masterID);
				if (rod.BSkillLevel <= skillLevel) {
					if (rod.BSkillLevel != 1) {
						this.openedRodList.RemoveAt(i);
					}
				}
			}

			// 削除するため、i は逆進
			for(int i = this.openedFoodList.Count - 1; i >= 0; i -= 1) {
				var item = Item.Select((MasterEnum.Item)this.openedFoodList[i].masterID);
				if (item.BSkillLevel <= skillLevel) {
					if (item.BSkillLevel != 1) {
						this.openedFoodList.RemoveAt(i);
					}
				}
			}

			// 削除するため、i は逆進
			for(int i = this.openedAbilityList.Count - 1; i >= 0; i -= 1) {
				var item = Item.Select((MasterEnum.Item)this.openedAbilityList[i].masterID);
				if (item.BSkillLevel <= skillLevel) {
					if (item.BSkillLevel != 1) {
						this.openedAbilityList.RemoveAt(i);
					}
				}
			}

			// 削除するため、i は逆進
			for(int i = this.openedSpecialList.Count - 1; i >= 0; i -= 1) {
				var item = Item.Select((MasterEnum.Item)this.openedSpecialList[i].masterID);
				if (item.BSkillLevel <= skillLevel) {
					if (item.BSkillLevel != 1) {
						this.openedSpecialList.RemoveAt(i);
					}
				}
			}

			// All four flags are cleared, including flags raised by products that remain in the
			// lists.
			this.existsAnyNewRod	=	false;
			this.existsAnyNewFood	=	false;
			this.existsAnyNewAbility	=	false;
			this.existsAnyNewSpecial	=	false;
		}

		/// <summary>
		/// Clears only the list-level flag; the newMark values on the OpenProduct entries stay as
		/// they are.
		/// </summary>
		public void RemoveRodNewMarks () {
			if (this.existsAnyNewRod == false) {
				return;
			}

			this.existsAnyNewRod = false;
		}
		public void RemoveFoodNewMarks () {
			if (this.existsAnyNewFood == false) {
				return;
			}
			
			this.existsAnyNewFood = false;
		}
		public void RemoveAbilityNewMarks () {
			if (this.existsAnyNewAbility == false) {
				return;
			}
			
			this.existsAnyNewAbility = false;
		}
		public void RemoveSpecialNewMarks () {
			if (this.existsAnyNewSpecial == false) {
				return;
			}
			
			this.existsAnyNewSpecial = false;
		}
	}
}
