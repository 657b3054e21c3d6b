namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal class Pay : MenuBase
    {
        /// <summary>
        /// Starts empty; whatever the user types is passed unchanged as the product.
        /// </summary>
        private string payProduct = string.Empty;

        protected override void GetGui()
        {
            LabelAndTextField("Product: ", ref this.payProduct);

            if (Button("Call Pay"))
            {
                this.CallFBPay();
            }

            GUILayout.Space(10);
        }

        private void CallFBPay()
        {
            // Quantity is fixed at one; the nulls leave min, max, request id, pricepoint and test
            // currency unset.
            FB.Canvas.Pay(
                this.payProduct, // product
                "purchaseitem", // action
                1, // quantity
                null, // quantityMin
                null, // quantityMax
                null, // requestId - Any string to be echoed back to you on the purchase token
                null, // pricepointId - Never use this. The id for a pricepoint.
                null, // testCurrency - Currency to test the purchase with https://developers.facebook.com/docs/payments/testing
                    // "USD" is valid for test currency
                this.HandleResult);
        }
    }
}
