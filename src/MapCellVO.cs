namespace GKClient
{
    /// <summary>
    /// One map tile as the server sends it.
    /// </summary>
    public class MapCellVO
    {
        public int localX;
        public int localY;
        public int kid;
        public int obj_type;
        public bool IsView;
        public bool isMonster;
        public bool isThroneTower;
        public bool isResource;
        public bool isCity;
        public int progress;
    }
}
