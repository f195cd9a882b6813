/*
 * Builds a shared in-memory feed fixture through Storage. Build clears Storage and then only
 * constructs entities, yet Grower and Mp later fetch them with Storage.Get, so construction itself
 * must register them. Because of that, Build has to run before Grower, and within Build the family
 * and scale must exist before Mp looks them up.
 */
using com.torroria.domain;

namespace TorroRia.Tests
{
    /// <summary>
    /// A small feed world in Storage: one species, five nutrients (one computed from protein), four raw
    /// materials, a scale, a cereal group and a price list.
    /// </summary>
    static class World
    {
        /// <summary>
        /// Set by Build and handed to every Grower problem, so it stays null until Build has run.
        /// </summary>
        public static PrecosLista Prices;

        public static void Build()
        {
            // Clearing first stops ids created by earlier tests from colliding with these or
            // leaking into them.
            new Storage().Clear();
            new Especie { Id = "1", Name = "Pigs" };
            new Familia { Id = "1", Name = "Cereals" };
            new Balanca { Id = "1", Name = "Big", Precisao = 0.5 };
            Nut("1", "Protein", "PB", "%");
            Nut("2", "Energy", "EM", "kcal");
            Nut("3", "Calcium", "Ca", "%");
            Nut("4", "Phosphorus", "P", "%");
            // Materials never receive a value for nutrient 5, since its value comes from the
            // expression over N1.
            Nut("5", "Digestible protein", "PD", "%", "N1*0.85");
            Mp("M1", "Corn", "A1", 8, 3300, 0.02, 0.28);
            Mp("M2", "Soybean meal", "B1", 44, 2400, 0.3, 0.65);
            Mp("M3", "Limestone", "C1", 0, 0, 38, 0);
            Mp("M4", "Wheat", "A2", 12, 3100, 0.05, 0.35);
            var cereals = new GrupoAfinidade { Id = "1", Name = "Cereals" };
            // The group holds corn and wheat, so Grower's group limit of 800 caps their combined
            // mass.
            cereals.AddMateriaPrima(Storage.Get<MateriaPrima>("M1"));
            cereals.AddMateriaPrima(Storage.Get<MateriaPrima>("M4"));
            Prices = new PrecosLista { Id = "Base", Name = "Base", Moeda = "EUR" };
            // Prices are keyed by raw material id.
            Prices["M1"] = 0.20;
            Prices["M2"] = 0.40;
            Prices["M3"] = 0.05;
            Prices["M4"] = 0.22;
        }

        /// <summary>
        /// Every nutrient is linked to species "1", the only species Build creates.
        /// </summary>
        static void Nut(string id, string name, string shortName, string unit, string expression = null)
        {
            var n = new Nutriente { Id = id, Name = name, NameShort = shortName, Unidade = unit, Expression = expression };
            n.AddEspecie("1", "S");
        }

        /// <summary>
        /// Zero amounts are skipped, so limestone (M3) ends up with calcium 38 and no entry for the
        /// other nutrients.
        /// </summary>
        static void Mp(string id, string name, string bin, double pb, double em, double ca, double p)
        {
            var mp = new MateriaPrima { Id = id, Name = name, Codigo = id, Bin = bin, Family = Storage.Get<Familia>("1"), Balanca = Storage.Get<Balanca>("1") };
            if (pb != 0) mp.AddNutriente("1", pb);
            if (em != 0) mp.AddNutriente("2", em);
            if (ca != 0) mp.AddNutriente("3", ca);
            if (p != 0) mp.AddNutriente("4", p);
        }

        /// <summary>
        /// 1000 kg of a grower feed: at least 16 % protein, 2800 kcal, 0.6-0.9 % calcium, a
        /// Ca/P ratio of 1 to 2 and at most 800 kg of cereals.
        /// </summary>
        public static Problema Grower(string id = "G1")
        {
            var p = new Problema { Id = id, Name = "Grower " + id, Lote = 1000, Tipo = ProblemaType.RACAO, Especie = Storage.Get<Especie>("1"), Precos = Prices, PrevisaoFabrico = 1000 };
            // All four raw materials are offered to the solver.
            foreach (var mp in new[] { "M1", "M2", "M3", "M4" }) p.AddOferta(mp);
            p.AddRestricao("1", 16);
            p.AddRestricao("2", 2800);
            p.AddRestricao("3", 0.6, 0.9);
            p.AddRestricaoGrupo("1", 0, 800);
            // The Ca/P ratio restriction gets the id "CaP" so tests can find it later.
            p.AddRestricaoRelacaoNuts("3", "4", 1, 2).Id = "CaP";
            return p;
        }
    }
}
