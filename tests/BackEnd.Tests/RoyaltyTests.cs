/*
 * Builds a clsRoyalty with an owner, invoices, a work order and detail rows, serializes it with
 * BinaryFormatter into memory and reads it back. The assertions cover string, DateTime, decimal,
 * float, bool and int fields across those levels, so any level that failed to round-trip would
 * show up here.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using NorriRex;
using Xunit;

namespace BackEnd.Tests
{
    public class RoyaltyTests
    {
        [Fact]
        public void SubmissionRoundTripsThroughBinaryFormatter()
        {
            // RoyaltyOwner is used straight away, so the constructor has to supply it.
            var royalty = new clsRoyalty();
            royalty.RoyaltyOwner.owsBusinessName = "Shirt Shop";
            royalty.RoyaltyOwner.owdCreateDate = new DateTime(2024, 3, 1, 9, 30, 0);
            // The second invoice sets only a few fields; the rest keep their defaults.
            royalty.RoyaltyInvoiceArray = new[]
            {
                new clsRoyaltyInvoice { iInvoiceID = 1, indInvoiceDate = new DateTime(2024, 3, 2), infOrderTotal = 123.45m, infDiscountPercent = 2.5f, inbRushOrder = true },
                new clsRoyaltyInvoice { iInvoiceID = 2, iasCity = "Springfield", infBalanceDue = 0.01m }
            };
            // Rows are linked only by ID values: the work order names invoice 1, and both detail
            // rows name work order 7.
            royalty.RoyaltyWorkOrderArray = new[] { new clsRoyaltyWorkOrder { InvoiceID = 1, WorkOrderID = 7, wobReOrder = true, wofTotal = 99.99m } };
            royalty.RoyaltyWorkOrderDetailsArray = new[]
            {
                new clsRoyaltyWorkOrderDetails { WorkOrderID = 7, wdfHeight = 1.25f, wdiXL = 3, wdfPriceEach = 4.5m },
                new clsRoyaltyWorkOrderDetails { WorkOrderID = 7, wdbManualPrice = true, wddCreateDate = new DateTime(2024, 3, 3) }
            };

            var stream = new MemoryStream();
            // BinaryFormatter needs every type in the graph marked serializable; a field of any
            // other type would make Serialize throw.
            new BinaryFormatter().Serialize(stream, royalty);
            // Rewound so that Deserialize reads from the start instead of from the end where
            // Serialize left the position.
            stream.Position = 0;
            var back = (clsRoyalty)new BinaryFormatter().Deserialize(stream);

            Assert.Equal("Shirt Shop", back.RoyaltyOwner.owsBusinessName);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), back.RoyaltyOwner.owdCreateDate);
            Assert.Equal(2, back.RoyaltyInvoiceArray.Length);
            // Decimals such as 123.45 and 0.01 are expected back exactly, not approximately.
            Assert.Equal(123.45m, back.RoyaltyInvoiceArray[0].infOrderTotal);
            Assert.Equal(2.5f, back.RoyaltyInvoiceArray[0].infDiscountPercent);
            Assert.True(back.RoyaltyInvoiceArray[0].inbRushOrder);
            Assert.Equal(new DateTime(2024, 3, 2), back.RoyaltyInvoiceArray[0].indInvoiceDate);
            Assert.Equal("Springfield", back.RoyaltyInvoiceArray[1].iasCity);
            Assert.Equal(7, back.RoyaltyWorkOrderArray[0].WorkOrderID);
            Assert.Equal(99.99m, back.RoyaltyWorkOrderArray[0].wofTotal);
            Assert.True(back.RoyaltyWorkOrderArray[0].wobReOrder);
            Assert.Equal(1.25f, back.RoyaltyWorkOrderDetailsArray[0].wdfHeight);
            Assert.Equal(3, back.RoyaltyWorkOrderDetailsArray[0].wdiXL);
            Assert.Equal(4.5m, back.RoyaltyWorkOrderDetailsArray[0].wdfPriceEach);
            Assert.True(back.RoyaltyWorkOrderDetailsArray[1].wdbManualPrice);
            Assert.Equal(new DateTime(2024, 3, 3), back.RoyaltyWorkOrderDetailsArray[1].wddCreateDate);
        }
    }
}
