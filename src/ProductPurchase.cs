/*
 * Serializable pair of store product name strings, one for Apple and one for Google Play.
 */
using UnityEngine;


    [System.Serializable]
    public struct ProductPurchase
    {
        public string productNameApple;

        public string productNameGooglePlay;
    }
