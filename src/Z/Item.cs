namespace Z
{
    /// <summary>
    /// A selectable item (such as a game mode) and the price that unlocks it.
    /// </summary>
    [System.Serializable]
    public class Item
    {
        public int price;
    }
}
