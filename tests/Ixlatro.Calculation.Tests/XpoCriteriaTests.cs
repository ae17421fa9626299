/*
 * Checks that criteria strings parse and evaluate against a saved Costing. It covers both
 * spellings of the comparison and logical operators, paths through references, functions,
 * positional parameters and '@This' paths, and checks that unreadable text throws a
 * FormatException quoting that text. Each case gets its own Costing from MakeCosting, over a fresh
 * in-memory store.
 */
using System;
using DevExpress.Data.Filtering;
using Ixlatro.Calculation.Module.BusinessObjects;
using Xunit;

namespace Ixlatro.Calculation.Tests
{
    /// <summary>The criteria syntax the module's lookups, appearance rules and lookup filters are written in.</summary>
    public class XpoCriteriaTests
    {
        /// <summary>
        /// Builds an open Costing in the first quarter of 2024, linked to a priced item whose basis
        /// has code "B". KatDogovor and the item's Name stay unset, which the IsNull and
        /// IsNullOrEmpty case relies on.
        /// </summary>
        private static Costing MakeCosting(out KatMCUsl item)
        {
            var os = new XpoStore().NewSpace();
            var basis = os.New<KatMCUsl>(m => m.Code = "B");
            item = os.New<KatMCUsl>(m => { m.Code = "A1"; m.boHavePrice = true; m.KatMCUslBasis = basis; });
            var period = os.New<KatPeriod>(p => { p.iYear = 2024; p.DStart = new DateTime(2024, 1, 1); p.DEnd = new DateTime(2024, 3, 31); });
            // Out parameters cannot be captured in a lambda, so a local copy is used.
            var costingItem = item;
            var costing = os.New<Costing>(c =>
            {
                c.NoDoc = "0001"; c.dDoc = new DateTime(2024, 2, 15); c.EnuStatus = KatGlobalEnum.Enu_Status.Status_Open;
                c.IsImport = true; c.KatMCUsl = costingItem; c.KatPeriod = period;
            });
            // Commits the objects so that they are saved with keys before any test reads them.
            os.CommitChanges();
            return costing;
        }

        /// <summary>
        /// Second row: NoDoc != '0002' holds but NoDoc &lt;&gt; '0001' fails, so &amp;&amp; gives
        /// false. Substring of "0001" from index 2 with length 2 is "01".
        /// </summary>
        [Theory]
        [InlineData("NoDoc == '0001' and NoDoc = '0001'", true)]
        [InlineData("NoDoc != '0002' && NoDoc <> '0001'", false)]
        [InlineData("KatPeriod.iYear >= 2024 and KatPeriod.iYear <= 2024", true)]
        [InlineData("KatPeriod.iYear > 2024 or KatPeriod.iYear < 2024", false)]
        [InlineData("KatMCUsl.boHavePrice && !KatMCUsl.IsDSE", true)]
        [InlineData("not KatMCUsl.boHavePrice || KatMCUsl.IsDSE", false)]
        [InlineData("(KatMCUsl.IsDSE || KatMCUsl.boHavePrice) && [KatMCUsl.KatMCUslBasis.Code] == 'B'", true)]
        [InlineData("IsNull(KatDogovor) and !IsNullOrEmpty(KatMCUsl) and IsNullOrEmpty(KatMCUsl.Name)", true)]
        [InlineData("EnuStatus != 'Status_Temp'", true)]
        [InlineData("Substring([NoDoc],2,2) = '01' && Substring([NoDoc],4,1) != '0'", true)]
        public void Parse_EvaluatesTheWrittenSyntax(string criteria, bool expected)
        {
            Assert.Equal(expected, CriteriaOperator.Parse(criteria).Fit(MakeCosting(out _)));
        }

        [Fact]
        public void Parse_ParametersAndThisPaths()
        {
            Costing costing = MakeCosting(out KatMCUsl item);

            // The three ? bind in order: item, dDoc, "0001".
            Assert.True(CriteriaOperator.Parse("KatMCUsl = ? and KatPeriod.DStart <= ? and NoDoc == ?", item, costing.dDoc, "0001").Fit(costing));
            // An object given for an int key compares by its Oid.
            Assert.True(CriteriaOperator.Parse("KatMCUsl.Oid == ?", item).Fit(costing));
            // The basis is a different object, so its Oid does not match.
            Assert.False(CriteriaOperator.Parse("KatMCUsl.Oid == ?", item.KatMCUslBasis).Fit(costing));
            // Lookup filters: '@This.Path' is read from the object being edited.
            Assert.True(CriteriaOperator.Parse("'@This.dDoc' >= KatPeriod.DStart && '@This.dDoc' <= KatPeriod.DEnd && (EnuStatus = 'Status_Temp' || EnuStatus = 'Status_Open')")
                .Fit(costing, costing));
            // Null text gives a null operator instead of throwing.
            Assert.Null(CriteriaOperator.Parse(null));
        }

        [Theory]
        [InlineData("Code ==")]
        [InlineData("Code == 'x")]
        [InlineData("Upper(Code) == 'X'")]
        [InlineData("(Code == ? and Name == ?")]
        [InlineData("Code == ? and Name == ?")]
        public void Parse_RefusesWhatItCannotRead(string criteria)
        {
            // Only "x" is passed, so the last row lacks its second parameter value.
            var error = Assert.Throws<FormatException>(() => CriteriaOperator.Parse(criteria, "x"));
            Assert.Contains(criteria, error.Message);
        }
    }
}
