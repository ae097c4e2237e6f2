/*
 * Gives other names to directory numbers of cls_App.SprVariants, as int constants and as enum
 * members. Each one is cast from the variant it names, so both names spell the same number.
 */
namespace DalvoTia
{
    // Номера справочников под другими именами: те же значения, что и (int)cls_App.SprVariants
    static class cls_Classificators
    {
        /// <summary>
        /// Each value is the variant's position in SprVariants, counted from Spr_Org as 0, so
        /// SprKVR is 11; reordering SprVariants changes every alias here.
        /// </summary>
        public const int SprGRBS = (int)cls_App.SprVariants.Spr_GRBS, SprFKR = (int)cls_App.SprVariants.Spr_FKR,
            SprKCSR = (int)cls_App.SprVariants.Spr_KCSR, SprKVR = (int)cls_App.SprVariants.Spr_KVR,
            SprKOSGU = (int)cls_App.SprVariants.Spr_KOSGU, SprKodRas = (int)cls_App.SprVariants.Spr_KodRas;
    }

    enum cls_SprEnumeration { SprKVR = (int)cls_App.SprVariants.Spr_KVR }

    class BVVConstant
    {
        public enum Index_SprEdit
        {
            set_GRBS_U = (int)cls_App.SprVariants.Spr_GRBS, set_FKR_U = (int)cls_App.SprVariants.Spr_FKR,
            set_KCSR_U = (int)cls_App.SprVariants.Spr_KCSR, set_KVR_FU = (int)cls_App.SprVariants.Spr_KVR,
            set_KOSGU_U = (int)cls_App.SprVariants.Spr_KOSGU, set_PVR_U = (int)cls_App.SprVariants.Spr_PVR,
            set_KodRas_U = (int)cls_App.SprVariants.Spr_KodRas
        }
    }

    enum VaribleConstant
    {
        PeriodZak = (int)cls_App.SprVariants.Spr_PeriodZak, ObosnovanieIzm = (int)cls_App.SprVariants.Spr_ObosnovanieIzm,
        KbkPayment = (int)cls_App.SprVariants.Spr_KbkPayments
    }

    enum SprSpace { Npa = (int)cls_App.SprVariants.Spr_NPA }

    // Источники импорта лимитов в порядке списка cbImport
    class enum_Import
    {
        /// <summary>
        /// Members run from 0 to 4 in this order, so urm_zip is 3.
        /// </summary>
        public enum enum_ImportLimits { smeta, krista, urm, urm_zip, krista99 }
    }

    // Виды отчетов form_LimitsCalc
    enum TypeOperations { ИКЗ = 5, КБК = 6 }
}
