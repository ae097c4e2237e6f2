/*
 * Checks the XmlSerializer classes of the state procurement system's export format in both
 * directions. The first test deserializes a sample export holding a 2017 plan-schedule and a
 * purchase plan. It reaches fields through the generated choice members Item, Items and
 * ItemElementName, with the casts they need. The second test builds a plan-schedule, serializes it
 * and reads it back. Together they fix which element lands in which choice slot and which values
 * keep string or numeric types.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

public class SchemaTests
{
    // An export as the state system sends it: a plan-schedule 2017 and a purchase plan.
    const string ExportXml = @"<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:t='http://zakupki.gov.ru/oos/types/1'>
<tenderPlan2017><t:id>77</t:id><t:planNumber>201701234000001</t:planNumber><t:versionNumber>2</t:versionNumber>
 <t:commonInfo><t:base>PPF1043</t:base><t:year>2018</t:year><t:confirmDate>2018-01-15</t:confirmDate><t:approveDate>2018-01-20</t:approveDate></t:commonInfo>
 <t:positions><t:position>
  <t:commonInfo><t:positionNumber>201701234000001000001</t:positionNumber><t:IKZInfo><t:IKZ>183773459012377340100100010000000244</t:IKZ><t:purchaseNumber>001</t:purchaseNumber></t:IKZInfo>
   <t:financeInfo><t:maxPrice>1500.50</t:maxPrice></t:financeInfo>
   <t:positionModification><t:decision><t:purchaseCanceled>true</t:purchaseCanceled></t:decision></t:positionModification></t:commonInfo>
  <t:purchaseObjectInfo><t:productsSpecification><t:product><t:OKPD2><t:code>17.12.14.110</t:code></t:OKPD2><t:productName>Бумага</t:productName>
   <t:OKEI><t:code>796</t:code></t:OKEI><t:quantity><t:currentYear>10</t:currentYear><t:firstYear>5</t:firstYear><t:secondYear>0</t:secondYear><t:subsecYears>0</t:subsecYears></t:quantity></t:product></t:productsSpecification></t:purchaseObjectInfo>
  <t:purchaseConditions><t:advanceFinCondition><t:amountInPercents>30</t:amountInPercents></t:advanceFinCondition>
   <t:purchaseGraph><t:periodicity><t:periodicityType>Q</t:periodicityType></t:periodicity></t:purchaseGraph></t:purchaseConditions>
  <t:foundations><t:methodsFoundation><t:methodFoundation><t:methodPriceFoundation>R</t:methodPriceFoundation></t:methodFoundation></t:methodsFoundation></t:foundations>
 </t:position></t:positions>
</tenderPlan2017>
<purchasePlan><t:id>55</t:id><t:versionNumber>1</t:versionNumber><t:commonInfo><t:planYear>2018</t:planYear></t:commonInfo>
 <t:positions><t:position><t:commonInfo><t:IKZ>183773459012377340100100010000000244</t:IKZ><t:publishYear>2018</t:publishYear>
  <t:KVRInfo><t:KVR><t:code>244</t:code><t:name>Прочая закупка</t:name></t:KVR></t:KVRInfo>
  <t:execution><t:periodicity><t:otherPeriodicity>по мере необходимости</t:otherPeriodicity></t:periodicity></t:execution></t:commonInfo>
  <t:financeInfo><t:currentYear>1500.50</t:currentYear></t:financeInfo>
  <t:basementInfo><t:legalActs><t:legalAct><t:existInRegulationRules><t:registryNum>R-1</t:registryNum></t:existInRegulationRules></t:legalAct></t:legalActs><t:basement>ст. 13</t:basement></t:basementInfo>
 </t:position></t:positions></purchasePlan>
</export>";

    [Fact]
    public void ReadsAPlanScheduleAndAPurchasePlanFromAnExport()
    {
        // Items keeps the root's children in document order, so [0] is tenderPlan2017 and [1] is
        // purchasePlan.
        var doc = (export)new XmlSerializer(typeof(export)).Deserialize(new StringReader(ExportXml));
        var plan = Assert.IsType<zfcs_tenderPlan2017Type>(doc.Items[0]);
        Assert.Equal(77, plan.id);
        Assert.Equal("201701234000001", plan.planNumber);
        Assert.Equal(2, plan.versionNumber);
        Assert.Equal(2018, plan.commonInfo.year);
        // The approved date, 2018-01-20, is a separate field from confirmDate (2018-01-15).
        Assert.Equal(new DateTime(2018, 1, 20), plan.commonInfo.approveDate);
        var pos = plan.positions[0];
        Assert.Equal("183773459012377340100100010000000244", pos.commonInfo.IKZInfo.IKZ);
        // maxPrice is a string, so the text 1500.50 is kept exactly, trailing zero included.
        Assert.Equal("1500.50", pos.commonInfo.financeInfo.maxPrice);
        // Which choice element was present is told by ItemElementName, and here it is
        // purchaseCanceled.
        Assert.Equal(EIS.ItemChoiceType37.purchaseCanceled, pos.commonInfo.positionModification.decision.ItemElementName);
        // The purchase-object info sits in the untyped Item and the products specification in its
        // Items, so both need casts.
        var spec = (zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)pos.Item).Items[0];
        var product = spec.product[0];
        Assert.Equal("17.12.14.110", product.OKPD2.code);
        // product.Items holds the OKEI reference first and the quantity second, the order they
        // have in the XML.
        Assert.Equal("796", ((zfcs_OKEIRef)product.Items[0]).code);
        // Quantities are decimal, hence 10m.
        Assert.Equal(10m, ((zfcs_tenderPlan2017NumberType)product.Items[1]).currentYear);
        // XmlSerializer sets the Specified flag when the optional element is present. When the
        // flag is false, the value is not written on serialization.
        Assert.True(pos.purchaseConditions.advanceFinCondition.amountInPercentsSpecified);
        Assert.Equal(30, pos.purchaseConditions.advanceFinCondition.amountInPercents);
        // The periodicity slot holds either an enum value (Q here) or text.
        Assert.Equal(zfcs_tenderPlan2017PeriodicityTypeEnum.Q, pos.purchaseConditions.purchaseGraph.periodicity.Item);
        Assert.Equal(zfcs_tenderPlan2017FoundMethodsEnum.R, pos.foundations.methodsFoundation[0].Item);

        var pp = Assert.IsType<zfcs_purchasePlanType>(doc.Items[1]);
        Assert.Equal(55, pp.id);
        var ci = pp.positions[0].commonInfo;
        Assert.Equal(2018, ci.publishYear);
        Assert.Equal("244", ((zfcs_KVRRef)ci.KVRInfo.Item).code);
        // In the purchase plan, the same kind of slot holds the otherPeriodicity text.
        Assert.Equal("по мере необходимости", ci.execution.periodicity.Item);
        Assert.Equal("1500.50", pp.positions[0].financeInfo.currentYear);
        // A legal act is reached through two choice slots: basementInfo.Item, then each legalAct's
        // Item.
        var act = (zfcs_purchasePlanLegalActsTypeExistInRegulationRules)((zfcs_purchasePlanPositionTypeBasementInfoLegalActs)pp.positions[0].basementInfo.Item).legalAct[0].Item;
        Assert.Equal("R-1", act.registryNum);
        Assert.Equal("ст. 13", pp.positions[0].basementInfo.basement);
    }

    [Fact]
    public void WritesAPlanSchedule2017AndReadsItBack()
    {
        // Filled as formView_PlanGrafik.ExportXml fills it.
        var plan = new zfcs_tenderPlan2017Type { versionNumber = 3, commonInfo = new zfcs_tenderPlan2017CommonInfoType() };
        // @base escapes the C# keyword used as the element name.
        plan.commonInfo.@base = zfcs_tenderPlan2017BasementEnum.PPF1043;
        plan.commonInfo.year = 2018;
        plan.commonInfo.confirmDate = new DateTime(2018, 2, 1);
        plan.commonInfo.ownerInfo = new zfcs_tenderPlan2017CommonInfoTypeOwnerInfo { regNum = "01234000001", ownerRole = zfcs_purchasePlanVersionOwnerRoleType.CU };
        var pos = new zfcs_tenderPlan2017PositionType { commonInfo = new zfcs_tenderPlan2017PositionTypeCommonInfo { extNumber = "12" } };
        pos.commonInfo.positionInfo = new zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfo { purchaseObjectName = "Бумага",
            placingNotificationTerm = new zfcs_tenderPlan2017PositionTypeCommonInfoPositionInfoPlacingNotificationTerm { year = 2018, month = 3 } };
        pos.commonInfo.positionModificationStatus = zfcs_tenderPlan2017PositionModificationStatusEnum.E;
        var product = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecificationProduct { OKPD2 = new zfcs_OKPD2Ref { code = "17.12.14.110" } };
        // The OKEI reference goes first and the quantity second, matching what the reading test
        // finds.
        product.Items = new object[] { new zfcs_OKEIRef { code = "796" }, new zfcs_tenderPlan2017NumberType { currentYear = 10 } };
        // Item takes the purchase-object info, and its Items take the products specification.
        pos.Item = new zfcs_tenderPlan2017PositionTypePurchaseObjectInfo { Items = new object[] {
            new zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification { product = new[] { product } } } };
        pos.purchaseConditions = new zfcs_tenderPlan2017PositionTypePurchaseConditions { purchaseGraph = new zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraph {
            periodicity = new zfcs_tenderPlan2017PositionTypePurchaseConditionsPurchaseGraphPeriodicity { Item = zfcs_tenderPlan2017PeriodicityTypeEnum.M } } };
        // A method outside the enumerated ones is given as MethodNotCh1St22 with a free-text name.
        pos.foundations = new zfcs_tenderPlan2017PositionTypeFoundations { methodsFoundation = new[] {
            new zfcs_tenderPlan2017MethodPriceFoundationType { Item = new zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22 { name = "Иные методы" } } } };
        plan.positions = new[] { pos };
        // One special-purchase group holding one purchase under KVR 244 with status N.
        plan.specialPurchases = new[] { new zfcs_tenderPlan2017SpecialPurchaseType { type = new zfcs_purchasePlanSpecialPurchaseRef { code = "4" },
            purchases = new[] { new zfcs_tenderPlan2017SpecialPurchaseTypePurchase { yearFinances = "100", KVRInfo = new zfcs_purchasePlanKVRRefType { Item = new zfcs_KVRRef { code = "244" } },
                positionModificationStatus = zfcs_purchasePlanPositionModificationStatusEnum.N } } } };

        // Serializing the plan type directly makes its own element the root.
        var ser = new XmlSerializer(typeof(zfcs_tenderPlan2017Type));
        var w = new StringWriter();
        ser.Serialize(w, plan);
        // The plan's id was never set, and the output must contain no "<id>" text.
        Assert.DoesNotContain("<id>", w.ToString());
        var back = (zfcs_tenderPlan2017Type)ser.Deserialize(new StringReader(w.ToString()));
        Assert.Equal(3, back.versionNumber);
        Assert.Equal(new DateTime(2018, 2, 1), back.commonInfo.confirmDate);
        Assert.Equal(zfcs_purchasePlanVersionOwnerRoleType.CU, back.commonInfo.ownerInfo.ownerRole);
        var p = back.positions[0];
        Assert.Equal("12", p.commonInfo.extNumber);
        // month is sbyte, so the expected value is cast.
        Assert.Equal((sbyte)3, p.commonInfo.positionInfo.placingNotificationTerm.month);
        Assert.Equal(zfcs_tenderPlan2017PositionModificationStatusEnum.E, p.commonInfo.positionModificationStatus);
        var prod = ((zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification)((zfcs_tenderPlan2017PositionTypePurchaseObjectInfo)p.Item).Items[0]).product[0];
        Assert.Equal("796", ((zfcs_OKEIRef)prod.Items[0]).code);
        Assert.Equal(10m, ((zfcs_tenderPlan2017NumberType)prod.Items[1]).currentYear);
        Assert.Equal(zfcs_tenderPlan2017PeriodicityTypeEnum.M, p.purchaseConditions.purchaseGraph.periodicity.Item);
        Assert.Equal("Иные методы", ((zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22)p.foundations.methodsFoundation[0].Item).name);
        Assert.Equal("244", ((zfcs_KVRRef)back.specialPurchases[0].purchases[0].KVRInfo.Item).code);
    }
}
