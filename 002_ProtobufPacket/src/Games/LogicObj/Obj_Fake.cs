using UnityEngine;
using Games.Table;

namespace Games.LogicObj
{
	/// <summary>
	/// A model shown in a window (the player in the bag, a mount or pet preview, a head in a
	/// frame): a row of the FakeObject table gives its model and where it stands, FakeAvatar the
	/// parts it wears. ObjManager creates and destroys them by name.
	/// </summary>
	public class Obj_Fake : MonoBehaviour
	{
		public delegate void OnLoadFakeObjModelOver();

		private int m_FakeObjId = -1;
		public int FakeObjId
		{
			get { return m_FakeObjId; }
		}

		private int m_Profession = -1;
		public int Profession
		{
			get { return m_Profession; }
			set { m_Profession = value; }
		}

		private int m_SexType = -1;
		public int SexType
		{
			get { return m_SexType; }
			set { m_SexType = value; }
		}

		private ObjAvatar m_FakeAvatar = new ObjAvatar();
		public ObjAvatar FakeAvatar
		{
			get { return m_FakeAvatar; }
		}

		// The model loaded from the table's resource path, when the resource is there.
		private GameObject m_Model = null;

		private AnimationLogic m_AnimLogic = null;

		/// <summary>
		/// Sets the model up from its FakeObject row: position and facing under the parent, the
		/// model resource, the parts worn. False for an unknown row.
		/// </summary>
		public bool Init(int nFakeObjId, AvatarLoadInfo avatarInfo, int nProfession, int nSexType)
		{
			Tab_FakeObject tabFake = TableManager.GetFakeObjectByID(nFakeObjId, 0);
			if (null == tabFake)
			{
				return false;
			}
			m_FakeObjId = nFakeObjId;
			m_Profession = nProfession;
			m_SexType = nSexType;
			m_FakeAvatar.Load(avatarInfo);
			transform.localPosition = new Vector3(tabFake.PosX, tabFake.PosY, tabFake.PosZ);
			ResetRotation();
			if (!string.IsNullOrEmpty(tabFake.ResPath))
			{
				GameObject res = Resources.Load<GameObject>(tabFake.ResPath);
				if (null != res)
				{
					m_Model = Instantiate(res, transform);
					m_Model.layer = gameObject.layer;
				}
			}
			m_AnimLogic = gameObject.AddComponent<AnimationLogic>();
			return true;
		}

		/// <summary>
		/// Turns the model back to the facing of its FakeObject row.
		/// </summary>
		public void ResetRotation()
		{
			Tab_FakeObject tabFake = TableManager.GetFakeObjectByID(m_FakeObjId, 0);
			if (null != tabFake)
			{
				transform.localRotation = Quaternion.Euler(tabFake.RotX, tabFake.RotY, tabFake.RotZ);
			}
		}

		/// <summary>
		/// Stands where another FakeObject row says (a mount preview needs more room).
		/// </summary>
		public void UseNewFakeObjId_For_Position(int nFakeObjId)
		{
			Tab_FakeObject tabFake = TableManager.GetFakeObjectByID(nFakeObjId, 0);
			if (null != tabFake)
			{
				transform.localPosition = new Vector3(tabFake.PosX, tabFake.PosY, tabFake.PosZ);
			}
		}

		public void PlayAnimation(int nAnimId)
		{
			if (null != m_AnimLogic)
			{
				m_AnimLogic.Play(nAnimId);
			}
		}

		#region 换装

		public void ChangeBodyVisual(int nVisualId)
		{
			m_FakeAvatar.BodyId = Obj_Char.GetModelID(nVisualId, m_Profession, m_SexType, "Body");
		}

		public void ChangeFaceVisual(int nVisualId)
		{
			m_FakeAvatar.FaceId = Obj_Char.GetModelID(nVisualId, m_Profession, m_SexType, "Face");
		}

		public void ChangeHairVisual(int nVisualId)
		{
			m_FakeAvatar.HairId = Obj_Char.GetModelID(nVisualId, m_Profession, m_SexType, "Hair");
		}

		public void ChangeWeaponVisual(int nVisualId)
		{
			m_FakeAvatar.WeaponId = Obj_Char.GetModelID(nVisualId, m_Profession, m_SexType, "Weapon");
		}

		public void ChangeTalismanVisual(int nVisualId)
		{
			m_FakeAvatar.TalismanId = Obj_Char.GetModelID(nVisualId, m_Profession, m_SexType, "Talisman");
		}

		public void ChangeWeaponRefineVisual(int nVisualId)
		{
			m_FakeAvatar.WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(nVisualId, m_Profession, m_SexType, true);
			m_FakeAvatar.WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(nVisualId, m_Profession, m_SexType, false);
		}

		public void ChangeWeaponPolishVisual(int nVisualId)
		{
			m_FakeAvatar.WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(nVisualId, m_Profession, m_SexType, true);
			m_FakeAvatar.WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(nVisualId, m_Profession, m_SexType, false);
		}

		public void ChangeBodyColorEffectVisual(int nVisualId)
		{
			m_FakeAvatar.BodyColorEffect = Obj_Char.GetEffectIdByVisual(nVisualId, m_Profession, m_SexType, true);
		}

		public void ChangeMountVisual(int nModelId)
		{
			m_FakeAvatar.MountId = nModelId;
		}

		/// <summary>
		/// Changes one part by the name the player's broadcast uses for it.
		/// </summary>
		public void ChangeAvatarVisual(string szAvatarName, int nVisualId)
		{
			switch (szAvatarName)
			{
				case "Body":
					ChangeBodyVisual(nVisualId);
					break;
				case "Face":
					ChangeFaceVisual(nVisualId);
					break;
				case "Hair":
					ChangeHairVisual(nVisualId);
					break;
				case "Weapon":
					ChangeWeaponVisual(nVisualId);
					break;
				case "Talisman":
					ChangeTalismanVisual(nVisualId);
					break;
				case "WeaponRefineVisual":
					ChangeWeaponRefineVisual(nVisualId);
					break;
				case "WeaponPolishVisual":
					ChangeWeaponPolishVisual(nVisualId);
					break;
				case "BodyColorEffect":
					ChangeBodyColorEffectVisual(nVisualId);
					break;
			}
		}

		#endregion
	}
}
