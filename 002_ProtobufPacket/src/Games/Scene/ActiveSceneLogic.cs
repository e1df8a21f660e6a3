using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using UnityEngine;

namespace Games.Scene
{
    /// <summary>
    /// The script of every game scene (on its scene object): GameManager.CurActiveScene while the
    /// scene is loaded. It holds the scene's cameras and markers, answers what the scene's
    /// SceneClass and SceneRule rows allow, plays its music, teleports, cutscenes and time effects.
    /// </summary>
    public class ActiveSceneLogic : MonoBehaviour
    {
        public GameObject UICamera;            // 界面相机
        public Transform FakeCamera;           // 界面模型相机
        public Transform FakeObjModelRoot;     // 界面模型的父节点
        public GameObject m_SelectCircle;      // 选中目标脚下的圈
        public GameObject m_MovingCircle;      // 点地移动的目标点
        public GameObject m_WaterEffect;       // 水面反射
        public GameObject m_FastBloom;         // 泛光

        /// <summary>
        /// The object of the target the main player has selected; null for none.
        /// </summary>
        public GameObject m_SelectGameObject = null;

        /// <summary>
        /// The part of the screen (between two UI corners) where window models are shown.
        /// </summary>
        public Rect FakeObjView;

        private static ActiveSceneLogic m_Instance = null;
        private CutsceneManager m_CutsceneManager = new CutsceneManager();
        private List<GameObject> m_Teleports = new List<GameObject>();
        private Transform m_DamageBoardCamera = null;
        private float m_fTimeScaleEnd = -1f;
        private int m_nSceneMusic = -1;

        public CutsceneManager CutsceneManager
        {
            get { return m_CutsceneManager; }
        }

        /// <summary>
        /// What the damage numbers turn to face: the skill camera while one plays, else the main
        /// camera.
        /// </summary>
        public Transform DamageBoardCamera
        {
            get { return null != m_DamageBoardCamera ? m_DamageBoardCamera : (null != Camera.main ? Camera.main.transform : null); }
        }

        void Awake()
        {
            m_Instance = this;
            GameManager.CurActiveScene = this;
            UpdateFastBloom();
            UpdateWaterEffect(PlayerPreferenceData.SafePowerMode);
        }

        void OnDestroy()
        {
            if (m_Instance == this)
            {
                m_Instance = null;
            }
            if (GameManager.CurActiveScene == this)
            {
                GameManager.CurActiveScene = null;
            }
            Time.timeScale = 1f;
        }

        void Update()
        {
            if (m_fTimeScaleEnd >= 0f && Time.realtimeSinceStartup >= m_fTimeScaleEnd)
            {
                m_fTimeScaleEnd = -1f;
                Time.timeScale = 1f;
            }
        }

        #region 场景规则

        private static Tab_SceneRule GetSceneRule(int sceneID)
        {
            Tab_SceneClass sceneClass = TableManager.GetSceneClassByID(sceneID, 0);
            return (null != sceneClass) ? TableManager.GetSceneRuleByID(sceneClass.SceneRuleID, 0) : null;
        }

        public static bool IsCanPK(int sceneID)
        {
            Tab_SceneRule rule = GetSceneRule(sceneID);
            return null != rule && rule.IsCanPK == 1;
        }

        /// <summary>
        /// Whether potions (recover items) may be drunk in the scene.
        /// </summary>
        public static bool IsCanUseDrag(int sceneID)
        {
            Tab_SceneRule rule = GetSceneRule(sceneID);
            return null != rule && rule.IsCanUseRecover == 1;
        }

        private static int GetCopySceneID()
        {
            Tab_SceneClass sceneClass = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);
            return (null != sceneClass) ? sceneClass.CopySceneID : -1;
        }

        public bool IsCopyScene()
        {
            return GetCopySceneID() > 0;
        }

        /// <summary>
        /// The beginners' copy scene (CaoMiaoCun).
        /// </summary>
        public bool IsCopySceneNewp()
        {
            return GetCopySceneID() == (int)COPYSCENE_ID.ID_CAOMIAOCUN;
        }

        public bool IsYaoShouTuXi()
        {
            return GetCopySceneID() == (int)COPYSCENE_ID.ID_YAOSHOUTUXI;
        }

        public bool IsWeddingScene()
        {
            return GetCopySceneID() == (int)COPYSCENE_ID.ID_MARRYDAILY;
        }

        /// <summary>
        /// A scene joined to its neighbours without a loading screen (it has a seamless offset).
        /// </summary>
        public bool IsSeamlessScene()
        {
            Tab_SceneClass sceneClass = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);
            return null != sceneClass && (sceneClass.SeamlessOffSetX != 0f || sceneClass.SeamlessOffsetZ != 0f);
        }

        #endregion

        #region 地形

        /// <summary>
        /// The ground's height at pos; pos.y where the scene has no terrain.
        /// </summary>
        public static float GetTerrainHeight(Vector3 pos)
        {
            Terrain terrain = Terrain.activeTerrain;
            if (null == terrain)
            {
                return pos.y;
            }
            return terrain.SampleHeight(pos) + terrain.transform.position.y;
        }

        public static Vector3 GetTerrainPosition(Vector3 pos)
        {
            return new Vector3(pos.x, GetTerrainHeight(pos), pos.z);
        }

        /// <summary>
        /// Where a flying character over pos is held: on the ground under it (the height it flies
        /// at is its nav agent's offset).
        /// </summary>
        public static Vector3 GetNavMeshFlyPosition(Vector3 pos)
        {
            return GetTerrainPosition(pos);
        }

        #endregion

        #region 标记

        public void ActiveMovingCircle(Vector3 pos)
        {
            if (null != m_MovingCircle)
            {
                m_MovingCircle.transform.position = pos;
                m_MovingCircle.SetActive(true);
            }
        }

        public void DeactiveMovingCircle()
        {
            if (null != m_MovingCircle)
            {
                m_MovingCircle.SetActive(false);
            }
        }

        public void DeactiveSelectCircle()
        {
            if (null != m_SelectCircle)
            {
                m_SelectCircle.SetActive(false);
            }
            m_SelectGameObject = null;
        }

        #endregion

        #region 界面模型

        public void SetFakeObjView(Transform topLeft, Transform bottomRight)
        {
            if (null == topLeft || null == bottomRight)
            {
                return;
            }
            FakeObjView = new Rect(topLeft.position.x, bottomRight.position.y,
                bottomRight.position.x - topLeft.position.x, topLeft.position.y - bottomRight.position.y);
        }

        /// <summary>
        /// Moves the window model camera; bLocal places it relative to its parent.
        /// </summary>
        public void SetFakeCameraPos(Vector3 pos, bool bLocal = true)
        {
            if (null == FakeCamera)
            {
                return;
            }
            if (bLocal)
            {
                FakeCamera.localPosition = pos;
            }
            else
            {
                FakeCamera.position = pos;
            }
        }

        public void DestroyFakeObj(string name)
        {
            ObjManager.DestroyFakeObj(name);
        }

        #endregion

        #region 场景切换

        /// <summary>
        /// What the scene held for the player leaves with it; a change of scene class also forgets
        /// its cutscenes.
        /// </summary>
        public void ClearActiveSceneData(bool bChangeSceneClass)
        {
            DeactiveSelectCircle();
            DeactiveMovingCircle();
            ResetDamageBoardCameraForSkillCamera();
            m_fTimeScaleEnd = -1f;
            Time.timeScale = 1f;
            if (bChangeSceneClass)
            {
                m_CutsceneManager.OnConnectLost();
                m_CutsceneManager = new CutsceneManager();
            }
        }

        /// <summary>
        /// Puts the in-scene teleports of the TeleportInScene table for sceneID on the ground.
        /// </summary>
        public void LoadSceneTeleport(int sceneID)
        {
            foreach (GameObject teleport in m_Teleports)
            {
                if (null != teleport)
                {
                    Destroy(teleport);
                }
            }
            m_Teleports.Clear();
            foreach (KeyValuePair<int, List<Tab_TeleportInScene>> pair in TableManager.GetTeleportInScene())
            {
                foreach (Tab_TeleportInScene row in pair.Value)
                {
                    if (row.SceneId != sceneID)
                    {
                        continue;
                    }
                    GameObject teleport = new GameObject("Teleport" + row.Id);
                    teleport.transform.position = GetTerrainPosition(new Vector3(row.FromPoxX, 0f, row.FromPosZ));
                    teleport.AddComponent<TeleportInScene>().TeleportID = row.Id;
                    m_Teleports.Add(teleport);
                }
            }
        }

        public void ShowEnterNotice()
        {
            Tab_SceneClass sceneClass = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);
            if (null != sceneClass && sceneClass.EnterNoticeDicID > 0)
            {
                Utils.CentreNotice(sceneClass.EnterNoticeDicID);
            }
        }

        public void PlayEnterPlaneSceneEffect()
        {
            Tab_SceneClass sceneClass = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);
            if (null != sceneClass && sceneClass.EnterSceneEffect > 0 && null != ObjManager.MainPlayer)
            {
                ObjManager.MainPlayer.PlayEffect(sceneClass.EnterSceneEffect);
            }
        }

        /// <summary>
        /// Plays the scene's music from the start.
        /// </summary>
        public void PlaySceneMusic()
        {
            m_nSceneMusic = -1;
            PlayPlaneSceneMusic();
        }

        /// <summary>
        /// After a move within the same scene resource: the music changes only if the new scene's
        /// is another.
        /// </summary>
        public void PlayPlaneSceneMusic()
        {
            Tab_SceneClass sceneClass = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);
            if (null == sceneClass || null == GameManager.SoundManager || sceneClass.BGMusic == m_nSceneMusic)
            {
                return;
            }
            m_nSceneMusic = sceneClass.BGMusic;
            Tab_Sounds sound = TableManager.GetSoundsByID(sceneClass.BGMusic, 0);
            if (null == sound)
            {
                GameManager.SoundManager.StopBGM(0f);
                return;
            }
            GameManager.SoundManager.PlayBGMusic(sceneClass.BGMusic, sound.FadeOutTime, sound.FadeInTime);
        }

        #endregion

        #region 特效

        /// <summary>
        /// Game time runs at scale for duration real seconds (a slow-motion hit), then normally.
        /// </summary>
        public void PlayTimeScale(float scale, float duration)
        {
            Time.timeScale = scale;
            m_fTimeScaleEnd = Time.realtimeSinceStartup + duration;
        }

        public void ChangeDamageBoardCameraForSkillCamera(Transform skillCamera)
        {
            m_DamageBoardCamera = skillCamera;
        }

        public void ResetDamageBoardCameraForSkillCamera()
        {
            m_DamageBoardCamera = null;
        }

        /// <summary>
        /// Water reflection is off in power-safe mode.
        /// </summary>
        public void UpdateWaterEffect(bool bSafePowerMode)
        {
            if (null != m_WaterEffect)
            {
                m_WaterEffect.SetActive(!bSafePowerMode);
            }
        }

        /// <summary>
        /// The scene's bloom follows the player's floodlight setting.
        /// </summary>
        public static void UpdateFastBloom()
        {
            if (null != m_Instance && null != m_Instance.m_FastBloom)
            {
                m_Instance.m_FastBloom.SetActive(PlayerPreferenceData.SystemFloodlight == 1);
            }
        }

        #endregion
    }
}
