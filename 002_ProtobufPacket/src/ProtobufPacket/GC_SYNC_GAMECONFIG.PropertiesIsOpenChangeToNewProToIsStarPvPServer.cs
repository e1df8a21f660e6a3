
/*
 * Declares, as part of the GC_SYNC_GAMECONFIG partial class, a run of configuration properties,
 * every one after the first paired with a has_ property. Each setter stores the value in its
 * backing field and raises that field's own presence flag. Each has_ getter returns its flag, so a
 * reader can tell a value that was assigned from one left at its default. The properties are
 * independent of each other: assigning one never marks another present, even where the names group
 * them, as with the ChessBoard or SpiritsPairedActivity settings.
 */
namespace ProtobufPacket
{
		public partial class GC_SYNC_GAMECONFIG 
			{
				/// <summary>
				/// Assigning false still sets the presence flag, so an explicit false stays
				/// distinguishable from a value never assigned.
				/// </summary>
				public bool IsOpenChangeToNewPro
				{
				    get{ return this.m_IsOpenChangeToNewPro;}
				    set{ 
						this.m_IsOpenChangeToNewPro = value;
						this.m_isHave_IsOpenChangeToNewPro = true;
					}
				}

				/// <summary>
				/// Reads the flag that the ShowOpenBoxKeyBtn setter raises; no member here lowers
				/// it again.
				/// </summary>
				public bool has_ShowOpenBoxKeyBtn
				{
				    get{ return this.m_isHave_ShowOpenBoxKeyBtn;}
				}

				public bool ShowOpenBoxKeyBtn
				{
				    get{ return this.m_ShowOpenBoxKeyBtn;}
				    set{ 
						this.m_ShowOpenBoxKeyBtn = value;
						this.m_isHave_ShowOpenBoxKeyBtn = true;
					}
				}

				public bool has_RealeaseProbabilityUrl
				{
				    get{ return this.m_isHave_RealeaseProbabilityUrl;}
				}

				/// <summary>
				/// Assigning null still marks the value present, so check the value itself as well
				/// as has_RealeaseProbabilityUrl before using it.
				/// </summary>
				public string RealeaseProbabilityUrl
				{
				    get{ return this.m_RealeaseProbabilityUrl;}
				    set{ 
						this.m_RealeaseProbabilityUrl = value;
						this.m_isHave_RealeaseProbabilityUrl = true;
					}
				}

				public bool has_verifyCodeAnsTime
				{
				    get{ return this.m_isHave_verifyCodeAnsTime;}
				}

				/// <summary>
				/// Accepts any int, including zero and negatives; this setter enforces no range.
				/// </summary>
				public int verifyCodeAnsTime
				{
				    get{ return this.m_verifyCodeAnsTime;}
				    set{ 
						this.m_verifyCodeAnsTime = value;
						this.m_isHave_verifyCodeAnsTime = true;
					}
				}

				public bool has_isOpenGemSlotLevelup
				{
				    get{ return this.m_isHave_isOpenGemSlotLevelup;}
				}

				/// <summary>
				/// Like the other bool settings, assigning false still counts as present.
				/// </summary>
				public bool isOpenGemSlotLevelup
				{
				    get{ return this.m_isOpenGemSlotLevelup;}
				    set{ 
						this.m_isOpenGemSlotLevelup = value;
						this.m_isHave_isOpenGemSlotLevelup = true;
					}
				}

				public bool has_GuildStuffFightNeedItem
				{
				    get{ return this.m_isHave_GuildStuffFightNeedItem;}
				}

				/// <summary>
				/// Stored exactly as given; the setter does no lookup and no range check.
				/// </summary>
				public int GuildStuffFightNeedItem
				{
				    get{ return this.m_GuildStuffFightNeedItem;}
				    set{ 
						this.m_GuildStuffFightNeedItem = value;
						this.m_isHave_GuildStuffFightNeedItem = true;
					}
				}

				public bool has_IsOpenAnchor
				{
				    get{ return this.m_isHave_IsOpenAnchor;}
				}

				public bool IsOpenAnchor
				{
				    get{ return this.m_IsOpenAnchor;}
				    set{ 
						this.m_IsOpenAnchor = value;
						this.m_isHave_IsOpenAnchor = true;
					}
				}

				public bool has_AnchorEnterLevel
				{
				    get{ return this.m_isHave_AnchorEnterLevel;}
				}

				/// <summary>
				/// AnchorEnterLevel and AnchorSendGiftLevel are set separately, and nothing here
				/// keeps them consistent with IsOpenAnchor or with each other.
				/// </summary>
				public int AnchorEnterLevel
				{
				    get{ return this.m_AnchorEnterLevel;}
				    set{ 
						this.m_AnchorEnterLevel = value;
						this.m_isHave_AnchorEnterLevel = true;
					}
				}

				public bool has_AnchorSendGiftLevel
				{
				    get{ return this.m_isHave_AnchorSendGiftLevel;}
				}

				public int AnchorSendGiftLevel
				{
				    get{ return this.m_AnchorSendGiftLevel;}
				    set{ 
						this.m_AnchorSendGiftLevel = value;
						this.m_isHave_AnchorSendGiftLevel = true;
					}
				}

				public bool has_IsOpenChangePro
				{
				    get{ return this.m_isHave_IsOpenChangePro;}
				}

				/// <summary>
				/// IsOpenChangePro has its own flag, separate from the one IsOpenChangeToNewPro
				/// raises.
				/// </summary>
				public bool IsOpenChangePro
				{
				    get{ return this.m_IsOpenChangePro;}
				    set{ 
						this.m_IsOpenChangePro = value;
						this.m_isHave_IsOpenChangePro = true;
					}
				}

				public bool has_SoulBodyGuijieMaxLockNum
				{
				    get{ return this.m_isHave_SoulBodyGuijieMaxLockNum;}
				}

				/// <summary>
				/// Stored as given; the setter neither clamps nor validates the count.
				/// </summary>
				public int SoulBodyGuijieMaxLockNum
				{
				    get{ return this.m_SoulBodyGuijieMaxLockNum;}
				    set{ 
						this.m_SoulBodyGuijieMaxLockNum = value;
						this.m_isHave_SoulBodyGuijieMaxLockNum = true;
					}
				}

				public bool has_IsOpenBigWorldPvPView
				{
				    get{ return this.m_isHave_IsOpenBigWorldPvPView;}
				}

				public bool IsOpenBigWorldPvPView
				{
				    get{ return this.m_IsOpenBigWorldPvPView;}
				    set{ 
						this.m_IsOpenBigWorldPvPView = value;
						this.m_isHave_IsOpenBigWorldPvPView = true;
					}
				}

				public bool has_IsOpenChangeScenePKNotice
				{
				    get{ return this.m_isHave_IsOpenChangeScenePKNotice;}
				}

				public bool IsOpenChangeScenePKNotice
				{
				    get{ return this.m_IsOpenChangeScenePKNotice;}
				    set{ 
						this.m_IsOpenChangeScenePKNotice = value;
						this.m_isHave_IsOpenChangeScenePKNotice = true;
					}
				}

				public bool has_AnchorGameId
				{
				    get{ return this.m_isHave_AnchorGameId;}
				}

				/// <summary>
				/// Held as a long, so values beyond the int range fit.
				/// </summary>
				public long AnchorGameId
				{
				    get{ return this.m_AnchorGameId;}
				    set{ 
						this.m_AnchorGameId = value;
						this.m_isHave_AnchorGameId = true;
					}
				}

				public bool has_OpenSpiritsPairedActivity
				{
				    get{ return this.m_isHave_OpenSpiritsPairedActivity;}
				}

				/// <summary>
				/// Independent of the three SpiritsPairedActivity values that follow; reading it
				/// does not check whether they are present.
				/// </summary>
				public bool OpenSpiritsPairedActivity
				{
				    get{ return this.m_OpenSpiritsPairedActivity;}
				    set{ 
						this.m_OpenSpiritsPairedActivity = value;
						this.m_isHave_OpenSpiritsPairedActivity = true;
					}
				}

				public bool has_SpiritsPairedActivityStartTime
				{
				    get{ return this.m_isHave_SpiritsPairedActivityStartTime;}
				}

				/// <summary>
				/// The start and end setters check nothing against each other, so any pair of longs
				/// is accepted, including a start later than the end.
				/// </summary>
				public long SpiritsPairedActivityStartTime
				{
				    get{ return this.m_SpiritsPairedActivityStartTime;}
				    set{ 
						this.m_SpiritsPairedActivityStartTime = value;
						this.m_isHave_SpiritsPairedActivityStartTime = true;
					}
				}

				public bool has_SpiritsPairedActivityEndTime
				{
				    get{ return this.m_isHave_SpiritsPairedActivityEndTime;}
				}

				public long SpiritsPairedActivityEndTime
				{
				    get{ return this.m_SpiritsPairedActivityEndTime;}
				    set{ 
						this.m_SpiritsPairedActivityEndTime = value;
						this.m_isHave_SpiritsPairedActivityEndTime = true;
					}
				}

				public bool has_SpiritsPairedActivityLevelLimit
				{
				    get{ return this.m_isHave_SpiritsPairedActivityLevelLimit;}
				}

				/// <summary>
				/// Setting the level limit does not mark OpenSpiritsPairedActivity present; each
				/// flag follows only its own setter.
				/// </summary>
				public int SpiritsPairedActivityLevelLimit
				{
				    get{ return this.m_SpiritsPairedActivityLevelLimit;}
				    set{ 
						this.m_SpiritsPairedActivityLevelLimit = value;
						this.m_isHave_SpiritsPairedActivityLevelLimit = true;
					}
				}

				public bool has_OpenChessBoard
				{
				    get{ return this.m_isHave_OpenChessBoard;}
				}

				public bool OpenChessBoard
				{
				    get{ return this.m_OpenChessBoard;}
				    set{ 
						this.m_OpenChessBoard = value;
						this.m_isHave_OpenChessBoard = true;
					}
				}

				public bool has_ChessBoardStartTime
				{
				    get{ return this.m_isHave_ChessBoardStartTime;}
				}

				/// <summary>
				/// The same kind of independent start and end pair as the SpiritsPairedActivity
				/// times, with no order between them enforced.
				/// </summary>
				public long ChessBoardStartTime
				{
				    get{ return this.m_ChessBoardStartTime;}
				    set{ 
						this.m_ChessBoardStartTime = value;
						this.m_isHave_ChessBoardStartTime = true;
					}
				}

				public bool has_ChessBoardEndTime
				{
				    get{ return this.m_isHave_ChessBoardEndTime;}
				}

				public long ChessBoardEndTime
				{
				    get{ return this.m_ChessBoardEndTime;}
				    set{ 
						this.m_ChessBoardEndTime = value;
						this.m_isHave_ChessBoardEndTime = true;
					}
				}

				public bool has_ChessBoardOpenLevel
				{
				    get{ return this.m_isHave_ChessBoardOpenLevel;}
				}

				public int ChessBoardOpenLevel
				{
				    get{ return this.m_ChessBoardOpenLevel;}
				    set{ 
						this.m_ChessBoardOpenLevel = value;
						this.m_isHave_ChessBoardOpenLevel = true;
					}
				}

				public bool has_OpenJusticeOrEvilActivity
				{
				    get{ return this.m_isHave_OpenJusticeOrEvilActivity;}
				}

				/// <summary>
				/// OpenJusticeOrEvilActivity and the level limit below it are flagged separately,
				/// so either can be present without the other.
				/// </summary>
				public bool OpenJusticeOrEvilActivity
				{
				    get{ return this.m_OpenJusticeOrEvilActivity;}
				    set{ 
						this.m_OpenJusticeOrEvilActivity = value;
						this.m_isHave_OpenJusticeOrEvilActivity = true;
					}
				}

				public bool has_JusticeOrEvilActivityLevelLimit
				{
				    get{ return this.m_isHave_JusticeOrEvilActivityLevelLimit;}
				}

				public int JusticeOrEvilActivityLevelLimit
				{
				    get{ return this.m_JusticeOrEvilActivityLevelLimit;}
				    set{ 
						this.m_JusticeOrEvilActivityLevelLimit = value;
						this.m_isHave_JusticeOrEvilActivityLevelLimit = true;
					}
				}

				public bool has_IsOpenMoneyTreeActivity
				{
				    get{ return this.m_isHave_IsOpenMoneyTreeActivity;}
				}

				public bool IsOpenMoneyTreeActivity
				{
				    get{ return this.m_IsOpenMoneyTreeActivity;}
				    set{ 
						this.m_IsOpenMoneyTreeActivity = value;
						this.m_isHave_IsOpenMoneyTreeActivity = true;
					}
				}

				public bool has_MoneyTreeActivityLevelLimit
				{
				    get{ return this.m_isHave_MoneyTreeActivityLevelLimit;}
				}

				/// <summary>
				/// MoneyTreeActivityLevelLimit and MoneyTreeActivityTimesLimit each carry their own
				/// flag, so one may be present without the other.
				/// </summary>
				public int MoneyTreeActivityLevelLimit
				{
				    get{ return this.m_MoneyTreeActivityLevelLimit;}
				    set{ 
						this.m_MoneyTreeActivityLevelLimit = value;
						this.m_isHave_MoneyTreeActivityLevelLimit = true;
					}
				}

				public bool has_MoneyTreeActivityTimesLimit
				{
				    get{ return this.m_isHave_MoneyTreeActivityTimesLimit;}
				}

				public int MoneyTreeActivityTimesLimit
				{
				    get{ return this.m_MoneyTreeActivityTimesLimit;}
				    set{ 
						this.m_MoneyTreeActivityTimesLimit = value;
						this.m_isHave_MoneyTreeActivityTimesLimit = true;
					}
				}

				public bool has_IsStarPvPServer
				{
				    get{ return this.m_isHave_IsStarPvPServer;}
				}

				/// <summary>
				/// The getter returns the backing field as it is, whether or not
				/// has_IsStarPvPServer is true, so a caller that needs to know whether a value
				/// arrived must check the flag.
				/// </summary>
				public bool IsStarPvPServer
				{
				    get{ return this.m_IsStarPvPServer;}
				    set{ 
						this.m_IsStarPvPServer = value;
						this.m_isHave_IsStarPvPServer = true;
					}
				}
		}
}
