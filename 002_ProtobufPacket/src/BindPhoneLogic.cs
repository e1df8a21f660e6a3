/*
 * Drives the bind-phone reward panel. It reads the bound phone tail from PlatformHelper and two
 * player flags, and uses them to set labels and button visibility. It also sends a bind-bonus
 * request to the server and hands binding and re-verification to the platform. InitUI runs on
 * every enable, so the panel shows the flags as they were when it was opened and does not update
 * while it stays open.
 */
using UnityEngine;
using Games.GlobeDefine;

public class BindPhoneLogic: UIControllerBase<BindPhoneLogic> {
	public UILabel m_NowPhoneNumber;
	public UILabel m_PhoneNumberBtLabel;
	public GameObject m_PhoneNumberButton;
	public GameObject m_GetAwardButton;
	public UIButton m_ReviewBt;

	public GameObject m_ReviewAwardInfoRoot;
	public GameObject m_BindAwardInfoRoot;

	/// <summary>
	/// Static, so its value survives the panel being closed. It is cleared on each enable, after
	/// which FuLiRootController, when present, is asked to refresh its red dot.
	/// </summary>
	public static bool bShowRedDot = true;
	// Use this for initialization
	void Awake () {
		SetInstance(this);
	}

	void OnEnable() {
		InitUI();
		bShowRedDot = false;
		if(FuLiRootController.Instance())
						FuLiRootController.Instance().UpdateBindPhoneRedDot();
	}
	
	public void OnGetAwardBtClick() {
		string tailPhoneNumber = PlatformHelper.CellphoneTail();

		// No phone tail means nothing is bound, so a notice is shown and no packet goes out. An
		// already-claimed bonus flag also stops the request, without a notice.
		if( string.IsNullOrEmpty(tailPhoneNumber)) {
			Utils.CentreNotice("#{4001}",false);
			return;
		}
		if( PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISHAVEBINDPHONEBONUS))
			return;
		// Only the last four characters are sent. For example, a tail of length 6 is cut to the
		// characters at indices 2 to 5, and a tail of 4 or fewer characters is sent unchanged.
		if(tailPhoneNumber.Length > 4) {
			tailPhoneNumber = tailPhoneNumber.Substring(tailPhoneNumber.Length-4,4);
		}

		CG_ASK_BINDPHONEBONUS_PAK packet = new CG_ASK_BINDPHONEBONUS_PAK();
		packet.data.isBind = 1; 
		packet.data.phoneTail = tailPhoneNumber; 
		packet.SendPacket();	
	}

	public void OnBindBtClick() {
		string tailPhoneNumber = PlatformHelper.CellphoneTail();
		if( string.IsNullOrEmpty(tailPhoneNumber)) {
			PlatformHelper.BindCellphoneIfNeed();
		} else {
			PlatformHelper.BindCellphoneIfNeed();
		}
	}

	public void InitUI() {

		string tailPhoneNumber = PlatformHelper.CellphoneTail();

		bool isHavePhoneNumber = !string.IsNullOrEmpty(tailPhoneNumber);

		if( !isHavePhoneNumber ) {
			m_PhoneNumberButton.SetActive(true);
			m_PhoneNumberBtLabel.text  = StrDictionary.GetDicByID(3995);
		}
		else {
			m_PhoneNumberButton.SetActive(true);
			m_PhoneNumberBtLabel.text  = StrDictionary.GetDicByID(3996);
		}
		if(!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISHAVEBINDPHONEBONUS)) {
			m_GetAwardButton.SetActive(true);
		} else {
			m_GetAwardButton.SetActive(false);
		}
		

		if(!isHavePhoneNumber) {
			m_NowPhoneNumber.text = StrDictionary.GetDicByID(4000);
		} else {
			if(tailPhoneNumber.Length > 4) {
				tailPhoneNumber = tailPhoneNumber.Substring(tailPhoneNumber.Length-4,4);
			}
			// The display hides everything but the last four characters behind a fixed prefix.
			m_NowPhoneNumber.text = "XXXXXXX" + tailPhoneNumber;
		}

		// The review section appears only when the config enables it and the account is flagged as
		// bound. In that case the bind-award info shows until the bonus is claimed, and the
		// review-award info shows after.
		if( GlobeVar._GameConfig.OpenReviewBindPhone 
		   && PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISBINDPHONE) ) {
			m_BindAwardInfoRoot.SetActive(!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISHAVEBINDPHONEBONUS));
			m_ReviewAwardInfoRoot.SetActive(PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISHAVEBINDPHONEBONUS));
			m_ReviewBt.gameObject.SetActive(true);
			// Enabled only while the configured series is ahead of the stored one: config 3 with
			// stored 2 enables it, while stored 3 disables it.
			m_ReviewBt.isEnabled = GlobeVar._GameConfig.ReviewBindPhoneSerise>PlayerCommonData.GetCommonData(COMMONDATA.CD_REVIEWBINDPHONESERIES);
		}
		else {
			m_BindAwardInfoRoot.SetActive(true);
			m_ReviewAwardInfoRoot.SetActive(false);
			m_ReviewBt.gameObject.SetActive(false);
		}
	}

	public void ClickReviewBindPhone() {
		if(!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISBINDPHONE)) {
			return;
		}
		// Repeats the guards from InitUI, so a click on a button that is still enabled does
		// nothing once the stored series has caught up.
		if(GlobeVar._GameConfig.ReviewBindPhoneSerise <= PlayerCommonData.GetCommonData(COMMONDATA.CD_REVIEWBINDPHONESERIES)) {
			return;
		}
		string tailPhoneNumber = PlatformHelper.CellphoneTail();
		
		if( !string.IsNullOrEmpty(tailPhoneNumber)) {
			PlatformHelper.VerifyCellphone();
		}
	}
}
