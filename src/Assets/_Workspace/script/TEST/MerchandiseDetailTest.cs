/*
 * Seeds the cloth, merchandise and price DAOs with one item that uses ID 55688 in all three. The
 * detail UI can then resolve that ID to a cloth, an on-sale merchandise record and a price of 100
 * coins.
 */
using UnityEngine;
using Assets.Script.DataAccess;

namespace Assets.Script.IntegrationTest
{
    public class MerchandiseDetailTest : MonoBehaviour
    {
        public MerchandiseDetailUI merchandiseDetailUI;

        private void Start()
        {
            ClothDAO clothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
            // The cloth is appended directly to the DAO's full list, with empty sprite names.
            clothDAO.allClothesList().allData.Add(
                new ClothData()
                {
                    clothID = 55688,
                    sprite_Large= string.Empty,
                    sprite_Small = string.Empty
                });

            MerchandiseDAO merchandiseDAO = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
            MerchandisePriceDAO merchandisePriceDAO = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;

            merchandiseDAO.Add(new Merchandise() { 
                merchandiseID = 55688, selling = true 
            });

            merchandisePriceDAO.Add(new MerchandisePrice() { 
                merchandiseID = 55688,   Payment = PaymentType.Coin, Price = 100 
            });
        }
    }
}
