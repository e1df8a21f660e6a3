namespace Games.Item
{
    /// <summary>
    /// What a talisman (法宝) item carries besides the common item data: its gathering (聚气)
    /// level and its blood refine attributes, type and value in step.
    /// </summary>
    public class ItemTalismanAttr
    {
        public const int BLOOD_ATTR_COUNT = 6;

        public int TalismanLevel = 0;
        public int[] TalismanBloodAttrType = new int[BLOOD_ATTR_COUNT];
        public int[] TalismanBloodAttrValue = new int[BLOOD_ATTR_COUNT];

        public ItemTalismanAttr()
        {
            CleanUp();
        }

        public void CleanUp()
        {
            TalismanLevel = 0;
            for (int i = 0; i < BLOOD_ATTR_COUNT; i++)
            {
                TalismanBloodAttrType[i] = -1;
                TalismanBloodAttrValue[i] = 0;
            }
        }

        public void CopyFrom(ItemTalismanAttr attr)
        {
            TalismanLevel = attr.TalismanLevel;
            System.Array.Copy(attr.TalismanBloodAttrType, TalismanBloodAttrType, BLOOD_ATTR_COUNT);
            System.Array.Copy(attr.TalismanBloodAttrValue, TalismanBloodAttrValue, BLOOD_ATTR_COUNT);
        }
    }
}
