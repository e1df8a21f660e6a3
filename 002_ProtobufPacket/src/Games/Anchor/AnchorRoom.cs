namespace Games.Anchor
{
    /// <summary>
    /// One opened anchor (live streaming) room as the platform lists it: its room and sub room ids
    /// and the artist streaming in it. Ids of 0 or less are invalid.
    /// </summary>
    public class AnchorRoom
    {
        public int RoomId = 0;
        public int SubRoomId = 0;
        public AnchorActorInfoItem ActorInfoItem = new AnchorActorInfoItem();

        /// <summary>An artist is in the room when its actor id is set.</summary>
        public bool HaveArtist()
        {
            return null != ActorInfoItem && ActorInfoItem.ID > 0;
        }
    }
}
