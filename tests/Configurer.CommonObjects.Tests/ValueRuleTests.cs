/*
 * Checks the value semantics of small model types: status markers' ordering and equality,
 * EnumValue and option equality and hashing, and how AsyncHelper.RunSync hands back a result or an
 * exception. The hash-set lookup and hash-code assertions ensure equal instances also hash alike,
 * so they work as dictionary keys and set members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Configurer.CommonObjects.ConfigurationClasses;
using Configurer.CommonObjects.DeviceInfoClasses;
using Configurer.CommonObjects.Helpers;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.Options;
using Configurer.CommonObjects.ValueTypes;
using Xunit;
using Enum = Configurer.CommonObjects.ValueTypes.Enum;

namespace Configurer.CommonObjects.Tests
{
    public class ValueRuleTests
    {
        [Fact]
        public void StatusMarkersRankErrorConflictUpdateEditedAndCompareByName()
        {
            var statuses = new IStatus[] { new EditedStatus(), new UpdateStatus(), new ConflictStatus(), new ErrorStatus() };

            // Ascending Priority puts Error first and Changed last, so Error has the smallest
            // Priority; the conflict status is named Warning Status.
            Assert.Equal(new[] { "Error", "Warning Status", "Update", "Changed" }, statuses.OrderBy(status => status.Priority).Select(status => status.Name));
            // Two separate instances of one status type are equal, different types are not, and
            // comparing with null gives false rather than throwing.
            Assert.True(new ConflictStatus().Equals(new ConflictStatus()));
            Assert.False(new ConflictStatus().Equals(new ErrorStatus()));
            Assert.False(new EditedStatus().Equals(null));
        }

        [Fact]
        public void RunSyncReturnsTheResultAndPassesTheExceptionOn()
        {
            // Task.Yield makes the delegate finish asynchronously, so RunSync has to wait instead
            // of reading an already completed task.
            Assert.Equal(42, AsyncHelper.RunSync(async () =>
            {
                await Task.Yield();
                return 42;
            }));
            // Assert.Throws requires the exact type, so the exception must arrive as the original
            // InvalidOperationException, not wrapped in an AggregateException.
            Assert.Throws<InvalidOperationException>(() => AsyncHelper.RunSync(async () =>
            {
                await Task.Yield();
                throw new InvalidOperationException();
            }));
        }

        [Fact]
        public void EnumValuesAreEqualByTheirListsAndSelectionAndShowTheSelectedTitle()
        {
            var off = new Enum("Off", 0);
            var on = new Enum("On", 1);
            var value = new EnumValue(new List<Enum> { off, on }, on);

            Assert.Equal("On", value.ToString());
            Assert.Equal("Off", off.ToString());
            Assert.Equal(value, new EnumValue(new List<Enum> { off, on }, on));
            Assert.NotEqual(value, new EnumValue(new List<Enum> { off, on }, off));
            // The same entries in another order are unequal, so the list comparison depends on
            // order.
            Assert.NotEqual(value, new EnumValue(new List<Enum> { on, off }, on));
            // A separately built equal value is found in the HashSet, which needs GetHashCode to
            // agree with Equals.
            Assert.Contains(new EnumValue(new List<Enum> { off, on }, on), new HashSet<EnumValue> { value });
        }

        [Fact]
        public void AdditionalIdsAndStatusesCompareByValue()
        {
            Assert.Equal(new AdditionalIdOption("T1"), new AdditionalIdOption("T1"));
            // Null ids equal each other and hash to 0, but never equal a non-null id.
            Assert.Equal(new AdditionalIdOption(null), new AdditionalIdOption(null));
            Assert.Equal(0, new AdditionalIdOption(null).GetHashCode());
            Assert.NotEqual(new AdditionalIdOption("T1"), new AdditionalIdOption(null));
            // The route option's Name is its class name, and the mode option's Name differs from
            // it.
            Assert.Equal(nameof(UniversalGatewayRouteOption), new UniversalGatewayRouteOption().Name);
            Assert.NotEqual(new UniversalGatewayModeOption().Name, new UniversalGatewayRouteOption().Name);

            var status = new AdditionalStatus(ErrorLevel.Critical, "Sensor lost");
            Assert.Equal(status, new AdditionalStatus(ErrorLevel.Critical, "Sensor lost"));
            Assert.Equal(status.GetHashCode(), new AdditionalStatus(ErrorLevel.Critical, "Sensor lost").GetHashCode());
            // The level takes part in equality: the same text at another level is unequal, while a
            // null text on both sides still compares equal.
            Assert.NotEqual(status, new AdditionalStatus(ErrorLevel.Waring, "Sensor lost"));
            Assert.Equal(new AdditionalStatus(ErrorLevel.Waring, null), new AdditionalStatus(ErrorLevel.Waring, null));
        }
    }
}
