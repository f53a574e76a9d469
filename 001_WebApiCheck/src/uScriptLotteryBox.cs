/*
 * Draws item numbers at random by weight and keeps each picked item out of later draws for a set
 * count. Each lot call rebuilds lotteryList from the valid items, sums their weights and ticks
 * every item's cooldown in the same pass. A cumulative-weight walk then picks one item and
 * suspends it. Excluded items stay out until reset.
 */
using System.Collections.Generic;
using UnityEngine;

public class uScriptLotteryBox{

    private class Item{
        int             number;
        float           weight;
        int             frequency;
        int             frequencyMax;
        bool            excluded;

        /// <summary>
        /// frequencyMax is the cooldown. With frequency 3 it is 2: a drawn item is suspended to 0,
        /// is skipped for two lots, and can be drawn on the third.
        /// </summary>
        public Item( int number0, float weight0, int frequency0 ){
            number          = number0;
            weight          = weight0;
            frequencyMax    = frequency0;
            reset();
        }
        public int Number{
            get{ return number; }
        }
        public float Weight{
            get { return weight; }
        }
        public bool IsValid{
            get{ return !excluded && (frequency == frequencyMax); }
        }
        public void reset(){
            frequency   = frequencyMax;
            excluded    = false;
        }
        public void exclude(){
            excluded    = true;
        }
        public void suspend(){
            frequency   = 0;
        }
        public void resume(){
            frequency   = Mathf.Min( frequency + 1, frequencyMax );
        }
    };

    List<Item>          itemList;

    //
    // 抽選の具体的な内容、ハッシュに入れていたせいで、隠れバグ化することを回避するための対処。
    //
    List<Item>          lotteryList;


    Xorshift            generator;

    public uScriptLotteryBox( Xorshift generator0, int[] numbers, float[] weights, int[] frequencies ){
        itemList        = new List<Item>();
        lotteryList     = new List<Item>( numbers.Length );
        generator       = generator0;
        for( int i = 0; i < numbers.Length; ++i ){
            // The arrays are read in parallel up to numbers.Length. A frequency of 1 or less gives
            // a cooldown of 0, so the item can be drawn again on the next lot.
            itemList.Add( new Item( numbers[ i ], weights[ i ], Mathf.Max( frequencies[ i ] - 1, 0 ) ) );
        }
    }
    public void reset(){
        foreach( var item in itemList ){
            item.reset();
        }
    }
    public void exclude( int number ){
        var item    = itemList.Find( x => x.Number == number );
        if( item != null ){
            item.exclude();
        }
    }
    private void initLotteryList( out float weightTotal ){
        weightTotal     = 0;

        lotteryList.Clear();

        foreach( var item in itemList ){
            if( item.IsValid ){
                lotteryList.Add( item );
                weightTotal     += item.Weight;
            }
            // Resume runs after the validity check, so a suspended item only comes back on the lot
            // after its count reaches the max.
            item.resume();
        }
    }
    private Item lotFromLotteryList( float weightTotal ){
        var rand        = generator.Range( 0, weightTotal );
        var total       = 0.0f;
        foreach( var item in lotteryList ){
            total   += item.Weight;
            // Example: with weights 1 and 3 and rand 2.5, the running totals are 1 and then 4, so
            // the second item is picked.
            if( total >= rand ){
                item.suspend();
                return item;
            }
        }
        return null;
    }
    public bool lot( ref int result ){
        float   weightTotal = 0;
        initLotteryList( out weightTotal );

        // With no valid item this returns false and leaves result unchanged.
        if( lotteryList.Count == 0 ){
            return false;
        }
        var item        = lotFromLotteryList( weightTotal );
        result          = item.Number;
        return true;
    }
};
