/*
 * Second step of role creation: lets the player pick hair, face and body visuals through three tab
 * bars on a shared login avatar, fills in a random name, validates it and sends the create-role
 * packet. Profession and sex are read from RoleCreateWindow's static fields. OnEnable resets state
 * and applies the defaults once the avatar has loaded, and Update polls until it has. While that
 * setup runs, m_bInited keeps the tab handlers from moving the camera. Tab changes are refused
 * while the avatar is still loading, and Back waits for both the fade and the load.
 */
using System;
using Games.GlobeDefine;
using Games.Table;
using UnityEngine;

public class AppearanceCreateWindow : MonoBehaviour
{
	/// <summary>
	/// Static handle returned by Instance(), assigned in Awake.
	/// </summary>
	private static AppearanceCreateWindow m_Instance = null;

	public TabController tabHair;

	public TabController tabFace;

	public TabController tabModel;

	public UIInput inputName;

	public LoginAvatarItem m_LoginAvatar;

	public GameObject[] m_MaleIcon;

	public GameObject[] m_FemaleIcon;

	/// <summary>
	/// One marker per profession index; OnEnable shows only the one equal to
	/// RoleCreateWindow.m_profession.
	/// </summary>
	public GameObject[] m_curProfession = new GameObject[4];

	public GameObject objActivationWindow;

	public UIInput inputActivationCode;

	/// <summary>
	/// Indices into the GlobeVar default-visual arrays, set by the tab handlers and sent as ushort
	/// in the create packet; they keep their last value when a tab name matches no case.
	/// </summary>
	private int m_DefaultVisualIndex_Body;

	private int m_DefaultVisualIndex_Face;

	private int m_DefaultVisualIndex_Hair;

	/// <summary>
	/// Set when OnEnable finds the avatar still loading; Update then applies the defaults once
	/// LoadFinish is true and clears it.
	/// </summary>
	private bool m_bWaitLoadModel;

	/// <summary>
	/// Cleared on enable and set by OnFadePlayOver; OnClickBack ignores clicks until it is true.
	/// </summary>
	private bool m_bFadePlayOver;

	/// <summary>
	/// False while defaults are applied, so tab handlers that fire during setup skip the model and
	/// camera offset moves; LoadDefaultAvatar sets it last.
	/// </summary>
	private bool m_bInited;

	public static AppearanceCreateWindow Instance()
	{
		return AppearanceCreateWindow.m_Instance;
	}

	private void Awake()
	{
		AppearanceCreateWindow.m_Instance = this;
		// Change handlers are wired once for the window's lifetime; the will-change gates are
		// attached in LoadDefaultAvatar and removed in OnDisable.
		this.tabHair.delTabChanged = new TabController.TabChangedDelegate(this.OnHairTabChange);
		this.tabFace.delTabChanged = new TabController.TabChangedDelegate(this.OnFaceTabChange);
		this.tabModel.delTabChanged = new TabController.TabChangedDelegate(this.OnModelTabChange);
	}

	private void OnDestroy()
	{
		AppearanceCreateWindow.m_Instance = this;
	}

	private void Start()
	{
		this.inputName.onValidate = new UIInput.OnValidate(GameInputFilter.OnInputValidator);
	}

	private void Update()
	{
		// Polls each frame until the avatar finishes loading, so the defaults are applied once per
		// enable.
		if (this.m_bWaitLoadModel && this.m_LoginAvatar.LoadFinish)
		{
			this.LoadDefaultAvatar();
			this.m_bWaitLoadModel = false;
		}
	}

	private void OnEnable()
	{
		this.m_bInited = false;
		this.m_bFadePlayOver = false;
		for (int i = 0; i < this.m_curProfession.Length; i++)
		{
			if (RoleCreateWindow.m_profession == i)
			{
				this.m_curProfession[i].SetActive(true);
			}
			else
			{
				this.m_curProfession[i].SetActive(false);
			}
		}
		// Stops at the shorter of the two icon arrays; sex 0 shows male icons, 1 shows female, and
		// any other value hides both.
		for (int i = 0; i < this.m_MaleIcon.Length && i < this.m_FemaleIcon.Length; i++)
		{
			this.m_MaleIcon[i].SetActive(RoleCreateWindow.m_sexType == 0);
			this.m_FemaleIcon[i].SetActive(RoleCreateWindow.m_sexType == 1);
		}
		this.OnClickRandomName();
		// Defaults need a loaded avatar; if it is not ready yet, Update applies them later.
		if (this.m_LoginAvatar.LoadFinish)
		{
			this.LoadDefaultAvatar();
		}
		else
		{
			this.m_bWaitLoadModel = true;
		}
		this.m_LoginAvatar.ChangeModelOffset(LoginController.LoginModel.RoleCreateNear);
	}

	private void OnDisable()
	{
		// With the gates removed, the default ChangeTab calls in the next LoadDefaultAvatar cannot
		// be refused; the gates are attached again after those calls.
		if (this.tabHair)
		{
			this.tabHair.delTabWillChange = null;
		}
		if (this.tabFace)
		{
			this.tabFace.delTabWillChange = null;
		}
		if (this.tabModel)
		{
			this.tabModel.delTabWillChange = null;
		}
	}

	/// <summary>
	/// Selects the face and hair tabs named in the profession config for the current sex and the
	/// body tab by sex, clears both weapon slots, attaches the load gates and sets the near view.
	/// It is only reached when the avatar has loaded.
	/// </summary>
	private void LoadDefaultAvatar()
	{
		Tab_ProfessionConfigAll professionConfigAllByID = TableManager.GetProfessionConfigAllByID(RoleCreateWindow.m_profession, 0);
		if (professionConfigAllByID != null)
		{
			string text = (RoleCreateWindow.m_sexType == 0) ? professionConfigAllByID.AppearanceCreateWindowFaceTabM : professionConfigAllByID.AppearanceCreateWindowFaceTabF;
			string text2 = (RoleCreateWindow.m_sexType == 0) ? professionConfigAllByID.AppearanceCreateWindowHairTabM : professionConfigAllByID.AppearanceCreateWindowHairTabF;
			int num = -1;
			// Config values may be a bare digit, so 1 to 9 is padded to match tab names, e.g. "3"
			// becomes "03"; "0", non-numeric values and longer values pass through unchanged.
			if (text.Length == 1 && int.TryParse(text, out num) && num > 0 && num < 10)
			{
				text = "0" + text;
			}
			if (text2.Length == 1 && int.TryParse(text2, out num) && num > 0 && num < 10)
			{
				text2 = "0" + text2;
			}
			this.tabFace.ChangeTab(text);
			this.tabHair.ChangeTab(text2);
		}
		// Sex 0 starts on body tab "01" (index 0), any other sex on "03" (index 2).
		if (RoleCreateWindow.m_sexType == 0)
		{
			this.tabModel.ChangeTab("01");
		}
		else
		{
			this.tabModel.ChangeTab("03");
		}
		this.m_LoginAvatar.ChangeVisual("Weapon", -1);
		this.m_LoginAvatar.ChangeVisual("WeaponRefineVisual", -1);
		// Gates are attached only after the default tabs are set, so those switches are never
		// blocked.
		this.tabHair.delTabWillChange = new TabController.TabWillChangeDelegate(this.OnHairTabWillChange);
		this.tabFace.delTabWillChange = new TabController.TabWillChangeDelegate(this.OnFaceTabWillChange);
		this.tabModel.delTabWillChange = new TabController.TabWillChangeDelegate(this.OnModelTabWillChange);
		this.m_LoginAvatar.ChangeModelOffset(LoginController.LoginModel.RoleCreateNear);
		if (UIControllerBase<LoginController>.Instance() != null)
		{
			UIControllerBase<LoginController>.Instance().ChangeCameraOffset(LoginController.LoginModel.RoleCreateNear, RoleCreateWindow.m_profession, RoleCreateWindow.m_sexType);
		}
		this.m_bInited = true;
	}

	/// <summary>
	/// All three gates return false while the avatar is still loading, letting the TabController
	/// hold the switch until loading has finished.
	/// </summary>
	private bool OnHairTabWillChange(TabButton curButton)
	{
		return this.m_LoginAvatar.LoadFinish;
	}

	private bool OnFaceTabWillChange(TabButton curButton)
	{
		return this.m_LoginAvatar.LoadFinish;
	}

	private bool OnModelTabWillChange(TabButton curButton)
	{
		return this.m_LoginAvatar.LoadFinish;
	}

	/// <summary>
	/// Maps button names "01" to "07" to entries 0 to 6 of DEFAULT_VISUALCHOOSE_HAIR and records
	/// the index; any other name changes nothing. After setup it also restores the near model and
	/// camera offset.
	/// </summary>
	private void OnHairTabChange(TabButton curButton)
	{
		string name = curButton.name;
		switch (name)
		{
		case "01":
			this.m_LoginAvatar.ChangeVisual("Hair", GlobeVar.DEFAULT_VISUALCHOOSE_HAIR[0]);
			this.m_DefaultVisualIndex_Hair = 0;
			break;
		case "02":
			this.m_LoginAvatar.ChangeVisual("Hair", GlobeVar.DEFAULT_VISUALCHOOSE_HAIR[1]);
			this.m_DefaultVisualIndex_Hair = 1;
			break;
		case "03":
			this.m_LoginAvatar.ChangeVisual("Hair", GlobeVar.DEFAULT_VISUALCHOOSE_HAIR[2]);
			this.m_DefaultVisualIndex_Hair = 2;
			break;
		case "04":
			this.m_LoginAvatar.ChangeVisual("Hair", GlobeVar.DEFAULT_VISUALCHOOSE_HAIR[3]);
			this.m_DefaultVisualIndex_Hair = 3;
			break;
		case "05":
			this.m_LoginAvatar.ChangeVisual("Hair", GlobeVar.DEFAULT_VISUALCHOOSE_HAIR[4]);
			this.m_DefaultVisualIndex_Hair = 4;
			break;
		case "06":
			this.m_LoginAvatar.ChangeVisual("Hair", GlobeVar.DEFAULT_VISUALCHOOSE_HAIR[5]);
			this.m_DefaultVisualIndex_Hair = 5;
			break;
		case "07":
			this.m_LoginAvatar.ChangeVisual("Hair", GlobeVar.DEFAULT_VISUALCHOOSE_HAIR[6]);
			this.m_DefaultVisualIndex_Hair = 6;
			break;
		}
		if (this.m_bInited)
		{
			this.m_LoginAvatar.ChangeModelOffset(LoginController.LoginModel.RoleCreateNear);
			if (UIControllerBase<LoginController>.Instance() != null)
			{
				UIControllerBase<LoginController>.Instance().ChangeCameraOffset(LoginController.LoginModel.RoleCreateNear, RoleCreateWindow.m_profession, RoleCreateWindow.m_sexType);
			}
		}
	}

	/// <summary>
	/// Same mapping as the hair handler, applied to DEFAULT_VISUALCHOOSE_FACE, also followed by the
	/// near view.
	/// </summary>
	private void OnFaceTabChange(TabButton curButton)
	{
		string name = curButton.name;
		switch (name)
		{
		case "01":
			this.m_LoginAvatar.ChangeVisual("Face", GlobeVar.DEFAULT_VISUALCHOOSE_FACE[0]);
			this.m_DefaultVisualIndex_Face = 0;
			break;
		case "02":
			this.m_LoginAvatar.ChangeVisual("Face", GlobeVar.DEFAULT_VISUALCHOOSE_FACE[1]);
			this.m_DefaultVisualIndex_Face = 1;
			break;
		case "03":
			this.m_LoginAvatar.ChangeVisual("Face", GlobeVar.DEFAULT_VISUALCHOOSE_FACE[2]);
			this.m_DefaultVisualIndex_Face = 2;
			break;
		case "04":
			this.m_LoginAvatar.ChangeVisual("Face", GlobeVar.DEFAULT_VISUALCHOOSE_FACE[3]);
			this.m_DefaultVisualIndex_Face = 3;
			break;
		case "05":
			this.m_LoginAvatar.ChangeVisual("Face", GlobeVar.DEFAULT_VISUALCHOOSE_FACE[4]);
			this.m_DefaultVisualIndex_Face = 4;
			break;
		case "06":
			this.m_LoginAvatar.ChangeVisual("Face", GlobeVar.DEFAULT_VISUALCHOOSE_FACE[5]);
			this.m_DefaultVisualIndex_Face = 5;
			break;
		case "07":
			this.m_LoginAvatar.ChangeVisual("Face", GlobeVar.DEFAULT_VISUALCHOOSE_FACE[6]);
			this.m_DefaultVisualIndex_Face = 6;
			break;
		}
		if (this.m_bInited)
		{
			this.m_LoginAvatar.ChangeModelOffset(LoginController.LoginModel.RoleCreateNear);
			if (UIControllerBase<LoginController>.Instance() != null)
			{
				UIControllerBase<LoginController>.Instance().ChangeCameraOffset(LoginController.LoginModel.RoleCreateNear, RoleCreateWindow.m_profession, RoleCreateWindow.m_sexType);
			}
		}
	}

	/// <summary>
	/// Only "01" to "03" are mapped, to DEFAULT_VISUALCHOOSE_BODY entries 0 to 2; after setup this
	/// switches to the far view, unlike hair and face.
	/// </summary>
	private void OnModelTabChange(TabButton curButton)
	{
		string name = curButton.name;
		switch (name)
		{
		case "01":
			this.m_LoginAvatar.ChangeVisual("Body", GlobeVar.DEFAULT_VISUALCHOOSE_BODY[0]);
			this.m_DefaultVisualIndex_Body = 0;
			break;
		case "02":
			this.m_LoginAvatar.ChangeVisual("Body", GlobeVar.DEFAULT_VISUALCHOOSE_BODY[1]);
			this.m_DefaultVisualIndex_Body = 1;
			break;
		case "03":
			this.m_LoginAvatar.ChangeVisual("Body", GlobeVar.DEFAULT_VISUALCHOOSE_BODY[2]);
			this.m_DefaultVisualIndex_Body = 2;
			break;
		}
		if (this.m_bInited)
		{
			this.m_LoginAvatar.ChangeModelOffset(LoginController.LoginModel.RoleCreateFar);
			if (UIControllerBase<LoginController>.Instance() != null)
			{
				UIControllerBase<LoginController>.Instance().ChangeCameraOffset(LoginController.LoginModel.RoleCreateFar, RoleCreateWindow.m_profession, RoleCreateWindow.m_sexType);
			}
		}
	}

	/// <summary>
	/// Tries the server name pool for the current sex first, then the client pool; if both return
	/// empty, the field keeps its current text.
	/// </summary>
	public void OnClickRandomName()
	{
		string text = LoginData.PopServerRandomName((byte)RoleCreateWindow.m_sexType);
		if (text.Length > 0)
		{
			this.inputName.value = text;
			return;
		}
		string text2 = LoginData.PopClientRandomName((byte)RoleCreateWindow.m_sexType);
		if (text2.Length > 0)
		{
			this.inputName.value = text2;
			return;
		}
	}

	/// <summary>
	/// Stops on an invalid name. Otherwise, an account with no roles that needs activation gets the
	/// activation panel, and DoCreateRole is reached later through OnClickActivation.
	/// </summary>
	public void OnClickCreateRole()
	{
		if (!this.CheckCurrentName())
		{
			return;
		}
		if (LoginData.listRoleData.Count == 0 && LoginData.bNeedActivation)
		{
			this.objActivationWindow.SetActive(true);
		}
		else
		{
			this.DoCreateRole(null);
		}
	}

	/// <summary>
	/// An empty code shows a message and leaves the panel open.
	/// </summary>
	public void OnClickActivation()
	{
		string value = this.inputActivationCode.value;
		if (string.IsNullOrEmpty(value))
		{
			MessageBoxController.OpenOKBox(1971, -1, null, MessageBoxController.PASSWORD.INVALID);
			return;
		}
		this.DoCreateRole(value);
	}

	public void OnClickCancelAvtivation()
	{
		this.objActivationWindow.SetActive(false);
	}

	/// <summary>
	/// Records two platform events and opens a wait box whose timeout callback is
	/// LoginController.ConnectLost. It then sends the create packet with the name, sex, profession
	/// and the three visual indices.
	/// </summary>
	private void DoCreateRole(string activationCode)
	{
		PlatformHelper.RecordEvent("10_A_CreateRole");
		PlatformHelper.RecordEvent("11_ClickEnterGame");
		MessageBoxController.OpenWaitBox(1849, 2, 30f, 0.5f, new MessageBoxController.OnWaitTimeOut(UIControllerBase<LoginController>.Instance().ConnectLost), MessageBoxController.PASSWORD.INVALID);
		// Set before the packet goes out, so the flag is already true when the scene-entry handler
		// runs.
		GC_ENTER_SCENE_Handler.isNeedSubmitRoleData = true;
		CG_CREATE_ROLE_PAK cg_CREATE_ROLE_PAK = new CG_CREATE_ROLE_PAK();
		cg_CREATE_ROLE_PAK.data.name = this.inputName.value;
		cg_CREATE_ROLE_PAK.data.sex = (byte)RoleCreateWindow.m_sexType;
		cg_CREATE_ROLE_PAK.data.profession = (byte)RoleCreateWindow.m_profession;
		cg_CREATE_ROLE_PAK.data.defaultbodyvisual = (ushort)this.m_DefaultVisualIndex_Body;
		cg_CREATE_ROLE_PAK.data.defaultfacevisual = (ushort)this.m_DefaultVisualIndex_Face;
		cg_CREATE_ROLE_PAK.data.defaulthairvisual = (ushort)this.m_DefaultVisualIndex_Hair;
		// Without a code, the activation field is left unset.
		if (!string.IsNullOrEmpty(activationCode))
		{
			cg_CREATE_ROLE_PAK.data.activationcode = activationCode;
		}
		cg_CREATE_ROLE_PAK.SendPacket();
	}

	/// <summary>
	/// Checks run in order and stop at the first failure, each showing its own message: empty, any
	/// whitespace, any '*', probable length over 16, then the name filter. For example, "ab c"
	/// fails on the space before its length is looked at.
	/// </summary>
	private bool CheckCurrentName()
	{
		string value = this.inputName.value;
		if (string.IsNullOrEmpty(value))
		{
			MessageBoxController.OpenOKBox(1602, -1, null, MessageBoxController.PASSWORD.INVALID);
			return false;
		}
		// Computed up front but compared only after the per-character checks pass.
		int uistringProbableLength = Utils.GetUIStringProbableLength(value);
		for (int i = 0; i < value.Length; i++)
		{
			char c = value[i];
			if (char.IsWhiteSpace(c))
			{
				MessageBoxController.OpenOKBox(1645, -1, null, MessageBoxController.PASSWORD.INVALID);
				return false;
			}
			if (c == '*')
			{
				MessageBoxController.OpenOKBox(1646, -1, null, MessageBoxController.PASSWORD.INVALID);
				return false;
			}
		}
		if (uistringProbableLength > 16)
		{
			MessageBoxController.OpenOKBox(1648, -1, null, MessageBoxController.PASSWORD.INVALID);
			return false;
		}
		if (ChatFilter.IsStrFilter_Name(value))
		{
			MessageBoxController.OpenOKBox(1649, -1, null, MessageBoxController.PASSWORD.INVALID);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns to the previous creation step only after the fade has finished and the avatar has
	/// loaded; until then clicks are ignored.
	/// </summary>
	public void OnClickBack()
	{
		if (!this.m_bFadePlayOver)
		{
			return;
		}
		if (!this.m_LoginAvatar.LoadFinish)
		{
			return;
		}
		UIControllerBase<LoginController>.Instance().ShowCreateRole();
	}

	/// <summary>
	/// Sets the flag that OnClickBack waits for; OnEnable clears it again.
	/// </summary>
	public void OnFadePlayOver()
	{
		this.m_bFadePlayOver = true;
	}
}
