/*
 * Plain data holders for spirit training: one record per spirit holds a list of love entries and a
 * list of attribute entries, each entry being a pair of ints.
 */
using System.Collections.Generic;

//精灵养成资质个体结构
public class SpiritsTrainAttr
{
    public int attrType;
    public int attrValue;

    public SpiritsTrainAttr( int _attrType, int _attrValue )
    {
        attrType = _attrType;
        attrValue = _attrValue;
    }

}

//精灵养成亲密个体结构
public class SpiritsTrainLove
{
    public int loveID;
    public int attrValue;

    public SpiritsTrainLove( int _loveID, int _attrValue )
    {
        loveID = _loveID;
        attrValue = _attrValue;
    }

}

//精灵养成单一信息结构
public class SpiritsTrainInfo
{
    public int spiritsID;
    public List<SpiritsTrainLove> loveList = new List<SpiritsTrainLove>();
    public List<SpiritsTrainAttr> attrList = new List<SpiritsTrainAttr>();

    public SpiritsTrainInfo()
    {

    }

    public void CleanData()
    {
        // A new instance keeps spiritsID 0 until this sets it to -1. The lists are cleared in
        // place, so any reference held elsewhere sees them empty.
        spiritsID = -1;
        loveList.Clear( );
        attrList.Clear( );
    }
}
