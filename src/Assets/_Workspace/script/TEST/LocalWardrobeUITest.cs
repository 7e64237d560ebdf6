/*
 * Builds a local wardrobe UI from a prefab using a repeated cloth list, then checks the result at
 * fixed delays. Awake fills the list from the cloth DAO, instantiates the prefab under Root, and
 * passes the type and list to its controller. That order matters because the controller is only
 * reachable after instantiation. After one second the hanger count is checked, after two seconds
 * the cloth displayer count, and at 2.5 seconds Root is destroyed. Results are left in the
 * HangerNumber and ClothNumber flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace IntegrationTest
{
    public class LocalWardrobeUITest : MonoBehaviour
    {
        private List<ClothData> ClothList;
        private LocalWardrobeUI LocalWardrobeUI;

        #region public Parameter
        public ClothMainData SelectionType;
        public GameObject Root;
        public GameObject LocalWardrobeUIPrefab;
        /// <summary>
        /// Set true by the hanger check only when the hanger count matches the expected count. Both
        /// flags are reset to false in Awake.
        /// </summary>
        public bool HangerNumber;
        public bool ClothNumber;
        /// <summary>
        /// The number of entries the fake list holds, and the count both checks expect.
        /// </summary>
        public int AddClothNumber = 50;
        #endregion

        // Use this for initialization
        void Awake()
        {
            CreateClothList();
            LoadPrefab();
            SetWardrobeController();

            HangerNumber = false;
            ClothNumber = false;
        }

        private void Start()
        {
            Invoke("CheckCreateHangerNumber", 1);
            Invoke("CheckClothNumber", 2);
            // Scheduled after both checks, so they inspect the UI before it is removed.
            Invoke("DestroyUIRoot", 2.5f);
        }

        #region Function
        private void LoadPrefab()
        {
            GameObject targetUI = Instantiate(LocalWardrobeUIPrefab) as GameObject;
            InitializeNGUITransform(targetUI.transform);
            LocalWardrobeUI = targetUI.GetComponent<LocalWardrobeUI>();
        }

        private void SetWardrobeController()
        {
            LocalWardrobeUI.WardrobeUIController.MainTypeID = (int)this.SelectionType;
            LocalWardrobeUI.WardrobeUIController.ClothList = this.ClothList;
        }

        private void InitializeNGUITransform(Transform target)
        {
            target.parent = this.Root.transform;
            target.localPosition = Vector3.zero;
            target.localScale = Vector3.one;
        }

        #region Fake Data
        private void CreateClothList()
        {
            ClothList = new List<ClothData>();
            ClothDAO clothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
            List<ClothData> rawClothList = clothDAO.SearchClothDataByTypeID((int)SelectionType);

            int index = 0;
            // Source entries are repeated in a cycle until AddClothNumber is reached. With 3
            // source items and 50 wanted, the list is items 0, 1, 2, 0, 1, 2 and so on, 50 in
            // total. An empty source leaves the list empty, and the cloth check can then pass only
            // if AddClothNumber is 0.
            if (rawClothList.Count != 0)
            {
                for (int i = 0; i < AddClothNumber; i++)
                {
                    if (index >= rawClothList.Count)
                        index = 0;
                    ClothList.Add(rawClothList[index]);
                    index++;
                }
            }
        }
        #endregion
        #endregion
        #region Integration Test
        private void CheckCreateHangerNumber()
        {
            List<HangerUIController> hangerList = LocalWardrobeUI.HangerRoot.GetComponentsInChildren<HangerUIController>().ToList();
            int hangerNumber = hangerList.Count;

            if (hangerNumber != 0)
            {
                // The first hanger's Count is taken as the number of cloths each hanger holds.
                int columnNumber = hangerList[0].Count;
                // The expected hanger count rounds up. For example, 50 cloths at 4 per hanger
                // gives ceil(12.5) = 13.
                int expectHangerNumber = (int)Mathf.Ceil((float)AddClothNumber / (float)columnNumber);
                if (hangerNumber == expectHangerNumber)
                {
                    HangerNumber = true;
                }
            }
        }

        private void CheckClothNumber()
        {
            ClothUIDisplayer[] allHanger = FindObjectsOfType(typeof(ClothUIDisplayer)) as ClothUIDisplayer[];
            // Counts every ClothUIDisplayer in the scene, not only those under this wardrobe.
            if (allHanger.Length == AddClothNumber)
            {
                ClothNumber = true;
            }
        }

        private void DestroyUIRoot()
        {
            Destroy(Root.gameObject);
        }
        #endregion
    }
}
