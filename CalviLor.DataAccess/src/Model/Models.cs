/*
 * Two plain property bags with no logic: an idPietanza with a float Quantita, and a
 * StartDate–EndDate range tied to idCentroProduzione with an integer RemainingQuantity.
 */
using System;
using CalviLor.Util;
namespace CalviLor.DataAccess.Model
{
    #region Classes

    public sealed class OrdersItemList
    {

        public int idPietanza { get; set; }

        public float Quantita { get; set; }
    }


    public sealed class RangesTimeForOrder
    {

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int idCentroProduzione { get; set; }

        public int RemainingQuantity { get; set; }
    }

    #endregion
}
