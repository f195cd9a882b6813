#pragma warning disable 1591

namespace com.torroria.UIHelper {
	
	
	/// <summary>
	///   A strongly-typed resource class.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class StringsVB6 {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal StringsVB6() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("com.torroria.UIHelper.StringsVB6", typeof(StringsVB6).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		public static string _a_calcular {
			get {
				return ResourceManager.GetString("_a_calcular", resourceCulture);
			}
		}
		
		public static string _a_celula {
			get {
				return ResourceManager.GetString("_a_celula", resourceCulture);
			}
		}
		
		public static string _a_imputar {
			get {
				return ResourceManager.GetString("_a_imputar", resourceCulture);
			}
		}
		
		public static string _a_misturadora_de_referencia_da_formula {
			get {
				return ResourceManager.GetString("_a_misturadora_de_referencia_da_formula", resourceCulture);
			}
		}
		
		public static string _a_mp_activa_existe_em_todos_os_problemas {
			get {
				return ResourceManager.GetString("_a_mp_activa_existe_em_todos_os_problemas", resourceCulture);
			}
		}
		
		public static string _a_nutricional {
			get {
				return ResourceManager.GetString("_a_nutricional", resourceCulture);
			}
		}
		
		public static string _a_total {
			get {
				return ResourceManager.GetString("_a_total", resourceCulture);
			}
		}
		
		public static string _a_un_de_producao_activa_nao_pode_ser_eliminada {
			get {
				return ResourceManager.GetString("_a_un_de_producao_activa_nao_pode_ser_eliminada", resourceCulture);
			}
		}
		
		public static string _abertura {
			get {
				return ResourceManager.GetString("_abertura", resourceCulture);
			}
		}
		
		public static string _abrir {
			get {
				return ResourceManager.GetString("_abrir", resourceCulture);
			}
		}
		
		public static string _abrir_pasta {
			get {
				return ResourceManager.GetString("_abrir_pasta", resourceCulture);
			}
		}
		
		public static string _acerto {
			get {
				return ResourceManager.GetString("_acerto", resourceCulture);
			}
		}
		
		public static string _act {
			get {
				return ResourceManager.GetString("_act", resourceCulture);
			}
		}
		
		public static string _actual {
			get {
				return ResourceManager.GetString("_actual", resourceCulture);
			}
		}
		
		public static string _acumulado {
			get {
				return ResourceManager.GetString("_acumulado", resourceCulture);
			}
		}
		
		public static string _add {
			get {
				return ResourceManager.GetString("_add", resourceCulture);
			}
		}
		
		public static string _add_note {
			get {
				return ResourceManager.GetString("_add_note", resourceCulture);
			}
		}
		
		public static string _adicionar_mp {
			get {
				return ResourceManager.GetString("_adicionar_mp", resourceCulture);
			}
		}
		
		public static string _aditivos {
			get {
				return ResourceManager.GetString("_aditivos", resourceCulture);
			}
		}
		
		public static string _adtv {
			get {
				return ResourceManager.GetString("_adtv", resourceCulture);
			}
		}
		
		public static string _adv {
			get {
				return ResourceManager.GetString("_adv", resourceCulture);
			}
		}
		
		public static string _ajuda {
			get {
				return ResourceManager.GetString("_ajuda", resourceCulture);
			}
		}
		
		public static string _alt_restr_no_prob {
			get {
				return ResourceManager.GetString("_alt_restr_no_prob", resourceCulture);
			}
		}
		
		public static string _altera_codigos {
			get {
				return ResourceManager.GetString("_altera_codigos", resourceCulture);
			}
		}
		
		public static string _alteracao_de_problemas {
			get {
				return ResourceManager.GetString("_alteracao_de_problemas", resourceCulture);
			}
		}
		
		public static string _alteracao_de_status {
			get {
				return ResourceManager.GetString("_alteracao_de_status", resourceCulture);
			}
		}
		
		public static string _alteracao_externa {
			get {
				return ResourceManager.GetString("_alteracao_externa", resourceCulture);
			}
		}
		
		public static string _alteracao_insercao_de_nutrientes {
			get {
				return ResourceManager.GetString("_alteracao_insercao_de_nutrientes", resourceCulture);
			}
		}
		
		public static string _alteracoes_em_massa {
			get {
				return ResourceManager.GetString("_alteracoes_em_massa", resourceCulture);
			}
		}
		
		public static string _alterados_precos_na_formula {
			get {
				return ResourceManager.GetString("_alterados_precos_na_formula", resourceCulture);
			}
		}
		
		public static string _alterar_cod_mp {
			get {
				return ResourceManager.GetString("_alterar_cod_mp", resourceCulture);
			}
		}
		
		public static string _alterar_sessao {
			get {
				return ResourceManager.GetString("_alterar_sessao", resourceCulture);
			}
		}
		
		public static string _alterMPs_nao_gerar_fich {
			get {
				return ResourceManager.GetString("_alterMPs_nao_gerar_fich", resourceCulture);
			}
		}
		
		public static string _AMMn_format {
			get {
				return ResourceManager.GetString("_AMMn_format", resourceCulture);
			}
		}
		
		public static string _AMMn_msg {
			get {
				return ResourceManager.GetString("_AMMn_msg", resourceCulture);
			}
		}
		
		public static string _analise_de_sensibilidade {
			get {
				return ResourceManager.GetString("_analise_de_sensibilidade", resourceCulture);
			}
		}
		
		public static string _analise_nutricional {
			get {
				return ResourceManager.GetString("_analise_nutricional", resourceCulture);
			}
		}
		
		public static string _ant {
			get {
				return ResourceManager.GetString("_ant", resourceCulture);
			}
		}
		
		public static string _anterior {
			get {
				return ResourceManager.GetString("_anterior", resourceCulture);
			}
		}
		
		public static string _antes_de_executar_estes_procedimentos {
			get {
				return ResourceManager.GetString("_antes_de_executar_estes_procedimentos", resourceCulture);
			}
		}
		
		public static string _anular {
			get {
				return ResourceManager.GetString("_anular", resourceCulture);
			}
		}
		
		public static string _anular_conferencia {
			get {
				return ResourceManager.GetString("_anular_conferencia", resourceCulture);
			}
		}
		
		public static string _apagar {
			get {
				return ResourceManager.GetString("_apagar", resourceCulture);
			}
		}
		
		public static string _apagar_coluna {
			get {
				return ResourceManager.GetString("_apagar_coluna", resourceCulture);
			}
		}
		
		public static string _aplicar {
			get {
				return ResourceManager.GetString("_aplicar", resourceCulture);
			}
		}
		
		public static string _aplicar_na_formulacao_simples {
			get {
				return ResourceManager.GetString("_aplicar_na_formulacao_simples", resourceCulture);
			}
		}
		
		public static string _aplicar_nas_MPs {
			get {
				return ResourceManager.GetString("_aplicar_nas_MPs", resourceCulture);
			}
		}
		
		public static string _arrac_param_0 {
			get {
				return ResourceManager.GetString("_arrac_param_0", resourceCulture);
			}
		}
		
		public static string _arrac_param_1 {
			get {
				return ResourceManager.GetString("_arrac_param_1", resourceCulture);
			}
		}
		
		public static string _arrac_param_10 {
			get {
				return ResourceManager.GetString("_arrac_param_10", resourceCulture);
			}
		}
		
		public static string _arrac_param_11 {
			get {
				return ResourceManager.GetString("_arrac_param_11", resourceCulture);
			}
		}
		
		public static string _arrac_param_12 {
			get {
				return ResourceManager.GetString("_arrac_param_12", resourceCulture);
			}
		}
		
		public static string _arrac_param_13 {
			get {
				return ResourceManager.GetString("_arrac_param_13", resourceCulture);
			}
		}
		
		public static string _arrac_param_14 {
			get {
				return ResourceManager.GetString("_arrac_param_14", resourceCulture);
			}
		}
		
		public static string _arrac_param_15 {
			get {
				return ResourceManager.GetString("_arrac_param_15", resourceCulture);
			}
		}
		
		public static string _arrac_param_16 {
			get {
				return ResourceManager.GetString("_arrac_param_16", resourceCulture);
			}
		}
		
		public static string _arrac_param_17 {
			get {
				return ResourceManager.GetString("_arrac_param_17", resourceCulture);
			}
		}
		
		public static string _arrac_param_18 {
			get {
				return ResourceManager.GetString("_arrac_param_18", resourceCulture);
			}
		}
		
		public static string _arrac_param_19 {
			get {
				return ResourceManager.GetString("_arrac_param_19", resourceCulture);
			}
		}
		
		public static string _arrac_param_2 {
			get {
				return ResourceManager.GetString("_arrac_param_2", resourceCulture);
			}
		}
		
		public static string _arrac_param_20 {
			get {
				return ResourceManager.GetString("_arrac_param_20", resourceCulture);
			}
		}
		
		public static string _arrac_param_21 {
			get {
				return ResourceManager.GetString("_arrac_param_21", resourceCulture);
			}
		}
		
		public static string _arrac_param_22 {
			get {
				return ResourceManager.GetString("_arrac_param_22", resourceCulture);
			}
		}
		
		public static string _arrac_param_23 {
			get {
				return ResourceManager.GetString("_arrac_param_23", resourceCulture);
			}
		}
		
		public static string _arrac_param_24 {
			get {
				return ResourceManager.GetString("_arrac_param_24", resourceCulture);
			}
		}
		
		public static string _arrac_param_25 {
			get {
				return ResourceManager.GetString("_arrac_param_25", resourceCulture);
			}
		}
		
		public static string _arrac_param_26 {
			get {
				return ResourceManager.GetString("_arrac_param_26", resourceCulture);
			}
		}
		
		public static string _arrac_param_27 {
			get {
				return ResourceManager.GetString("_arrac_param_27", resourceCulture);
			}
		}
		
		public static string _arrac_param_28 {
			get {
				return ResourceManager.GetString("_arrac_param_28", resourceCulture);
			}
		}
		
		public static string _arrac_param_29 {
			get {
				return ResourceManager.GetString("_arrac_param_29", resourceCulture);
			}
		}
		
		public static string _arrac_param_3 {
			get {
				return ResourceManager.GetString("_arrac_param_3", resourceCulture);
			}
		}
		
		public static string _arrac_param_30 {
			get {
				return ResourceManager.GetString("_arrac_param_30", resourceCulture);
			}
		}
		
		public static string _arrac_param_31 {
			get {
				return ResourceManager.GetString("_arrac_param_31", resourceCulture);
			}
		}
		
		public static string _arrac_param_32 {
			get {
				return ResourceManager.GetString("_arrac_param_32", resourceCulture);
			}
		}
		
		public static string _arrac_param_33 {
			get {
				return ResourceManager.GetString("_arrac_param_33", resourceCulture);
			}
		}
		
		public static string _arrac_param_34 {
			get {
				return ResourceManager.GetString("_arrac_param_34", resourceCulture);
			}
		}
		
		public static string _arrac_param_35 {
			get {
				return ResourceManager.GetString("_arrac_param_35", resourceCulture);
			}
		}
		
		public static string _arrac_param_36 {
			get {
				return ResourceManager.GetString("_arrac_param_36", resourceCulture);
			}
		}
		
		public static string _arrac_param_37 {
			get {
				return ResourceManager.GetString("_arrac_param_37", resourceCulture);
			}
		}
		
		public static string _arrac_param_38 {
			get {
				return ResourceManager.GetString("_arrac_param_38", resourceCulture);
			}
		}
		
		public static string _arrac_param_39 {
			get {
				return ResourceManager.GetString("_arrac_param_39", resourceCulture);
			}
		}
		
		public static string _arrac_param_4 {
			get {
				return ResourceManager.GetString("_arrac_param_4", resourceCulture);
			}
		}
		
		public static string _arrac_param_40 {
			get {
				return ResourceManager.GetString("_arrac_param_40", resourceCulture);
			}
		}
		
		public static string _arrac_param_41 {
			get {
				return ResourceManager.GetString("_arrac_param_41", resourceCulture);
			}
		}
		
		public static string _arrac_param_42 {
			get {
				return ResourceManager.GetString("_arrac_param_42", resourceCulture);
			}
		}
		
		public static string _arrac_param_43 {
			get {
				return ResourceManager.GetString("_arrac_param_43", resourceCulture);
			}
		}
		
		public static string _arrac_param_44 {
			get {
				return ResourceManager.GetString("_arrac_param_44", resourceCulture);
			}
		}
		
		public static string _arrac_param_45 {
			get {
				return ResourceManager.GetString("_arrac_param_45", resourceCulture);
			}
		}
		
		public static string _arrac_param_46 {
			get {
				return ResourceManager.GetString("_arrac_param_46", resourceCulture);
			}
		}
		
		public static string _arrac_param_47 {
			get {
				return ResourceManager.GetString("_arrac_param_47", resourceCulture);
			}
		}
		
		public static string _arrac_param_48 {
			get {
				return ResourceManager.GetString("_arrac_param_48", resourceCulture);
			}
		}
		
		public static string _arrac_param_49 {
			get {
				return ResourceManager.GetString("_arrac_param_49", resourceCulture);
			}
		}
		
		public static string _arrac_param_5 {
			get {
				return ResourceManager.GetString("_arrac_param_5", resourceCulture);
			}
		}
		
		public static string _arrac_param_50 {
			get {
				return ResourceManager.GetString("_arrac_param_50", resourceCulture);
			}
		}
		
		public static string _arrac_param_51 {
			get {
				return ResourceManager.GetString("_arrac_param_51", resourceCulture);
			}
		}
		
		public static string _arrac_param_52 {
			get {
				return ResourceManager.GetString("_arrac_param_52", resourceCulture);
			}
		}
		
		public static string _arrac_param_53 {
			get {
				return ResourceManager.GetString("_arrac_param_53", resourceCulture);
			}
		}
		
		public static string _arrac_param_54 {
			get {
				return ResourceManager.GetString("_arrac_param_54", resourceCulture);
			}
		}
		
		public static string _arrac_param_55 {
			get {
				return ResourceManager.GetString("_arrac_param_55", resourceCulture);
			}
		}
		
		public static string _arrac_param_56 {
			get {
				return ResourceManager.GetString("_arrac_param_56", resourceCulture);
			}
		}
		
		public static string _arrac_param_6 {
			get {
				return ResourceManager.GetString("_arrac_param_6", resourceCulture);
			}
		}
		
		public static string _arrac_param_7 {
			get {
				return ResourceManager.GetString("_arrac_param_7", resourceCulture);
			}
		}
		
		public static string _arrac_param_8 {
			get {
				return ResourceManager.GetString("_arrac_param_8", resourceCulture);
			}
		}
		
		public static string _arrac_param_9 {
			get {
				return ResourceManager.GetString("_arrac_param_9", resourceCulture);
			}
		}
		
		public static string _arrac_type_1 {
			get {
				return ResourceManager.GetString("_arrac_type_1", resourceCulture);
			}
		}
		
		public static string _arrac_type_2 {
			get {
				return ResourceManager.GetString("_arrac_type_2", resourceCulture);
			}
		}
		
		public static string _arracoamentos {
			get {
				return ResourceManager.GetString("_arracoamentos", resourceCulture);
			}
		}
		
		public static string _arredond {
			get {
				return ResourceManager.GetString("_arredond", resourceCulture);
			}
		}
		
		public static string _arredondamento_0_peso_1_volume {
			get {
				return ResourceManager.GetString("_arredondamento_0_peso_1_volume", resourceCulture);
			}
		}
		
		public static string _arredondamentos {
			get {
				return ResourceManager.GetString("_arredondamentos", resourceCulture);
			}
		}
		
		public static string _atalho {
			get {
				return ResourceManager.GetString("_atalho", resourceCulture);
			}
		}
		
		public static string _atalho_existente {
			get {
				return ResourceManager.GetString("_atalho_existente", resourceCulture);
			}
		}
		
		public static string _ativar {
			get {
				return ResourceManager.GetString("_ativar", resourceCulture);
			}
		}
		
		public static string _atividade {
			get {
				return ResourceManager.GetString("_atividade", resourceCulture);
			}
		}
		
		public static string _attention {
			get {
				return ResourceManager.GetString("_attention", resourceCulture);
			}
		}
		
		public static string _audit_Compara_anal_nut {
			get {
				return ResourceManager.GetString("_audit_Compara_anal_nut", resourceCulture);
			}
		}
		
		public static string _audit_Compara_com_problemas {
			get {
				return ResourceManager.GetString("_audit_Compara_com_problemas", resourceCulture);
			}
		}
		
		public static string _audit_Compara_quant_MP {
			get {
				return ResourceManager.GetString("_audit_Compara_quant_MP", resourceCulture);
			}
		}
		
		public static string _audit_MP_deixa_de_existir {
			get {
				return ResourceManager.GetString("_audit_MP_deixa_de_existir", resourceCulture);
			}
		}
		
		public static string _audit_MP_incorporacao_baixa {
			get {
				return ResourceManager.GetString("_audit_MP_incorporacao_baixa", resourceCulture);
			}
		}
		
		public static string _audit_MP_passou_a_existir {
			get {
				return ResourceManager.GetString("_audit_MP_passou_a_existir", resourceCulture);
			}
		}
		
		public static string _audit_Nutr_maior_que_max {
			get {
				return ResourceManager.GetString("_audit_Nutr_maior_que_max", resourceCulture);
			}
		}
		
		public static string _audit_Nutr_menor_que_min {
			get {
				return ResourceManager.GetString("_audit_Nutr_menor_que_min", resourceCulture);
			}
		}
		
		public static string _audit_Nutr_nao_existe_mas_tem_min {
			get {
				return ResourceManager.GetString("_audit_Nutr_nao_existe_mas_tem_min", resourceCulture);
			}
		}
		
		public static string _audit_Nutr_novo {
			get {
				return ResourceManager.GetString("_audit_Nutr_novo", resourceCulture);
			}
		}
		
		public static string _audit_Nutr_zerou {
			get {
				return ResourceManager.GetString("_audit_Nutr_zerou", resourceCulture);
			}
		}
		
		public static string _audit_qt_tot_alterada {
			get {
				return ResourceManager.GetString("_audit_qt_tot_alterada", resourceCulture);
			}
		}
		
		public static string _audit_Un_prod_problemas_padrao {
			get {
				return ResourceManager.GetString("_audit_Un_prod_problemas_padrao", resourceCulture);
			}
		}
		
		public static string _audit_Variacao_percent_exibir_MPs {
			get {
				return ResourceManager.GetString("_audit_Variacao_percent_exibir_MPs", resourceCulture);
			}
		}
		
		public static string _audit_Variacao_percent_exibir_nut_template {
			get {
				return ResourceManager.GetString("_audit_Variacao_percent_exibir_nut_template", resourceCulture);
			}
		}
		
		public static string _audit_Variacao_percent_exibir_val_nut {
			get {
				return ResourceManager.GetString("_audit_Variacao_percent_exibir_val_nut", resourceCulture);
			}
		}
		
		public static string _auditoria {
			get {
				return ResourceManager.GetString("_auditoria", resourceCulture);
			}
		}
		
		public static string _avaliacao_plural_de_mp {
			get {
				return ResourceManager.GetString("_avaliacao_plural_de_mp", resourceCulture);
			}
		}
		
		public static string _avaliacao_singular_de_mp {
			get {
				return ResourceManager.GetString("_avaliacao_singular_de_mp", resourceCulture);
			}
		}
		
		public static string _avaliacoes_de_mat_primas {
			get {
				return ResourceManager.GetString("_avaliacoes_de_mat_primas", resourceCulture);
			}
		}
		
		public static string _averageCost {
			get {
				return ResourceManager.GetString("_averageCost", resourceCulture);
			}
		}
		
		public static string _azoto_nao_proteico {
			get {
				return ResourceManager.GetString("_azoto_nao_proteico", resourceCulture);
			}
		}
		
		public static string _backup {
			get {
				return ResourceManager.GetString("_backup", resourceCulture);
			}
		}
		
		public static string _backup_running {
			get {
				return ResourceManager.GetString("_backup_running", resourceCulture);
			}
		}
		
		public static string _bal {
			get {
				return ResourceManager.GetString("_bal", resourceCulture);
			}
		}
		
		public static string _balanca {
			get {
				return ResourceManager.GetString("_balanca", resourceCulture);
			}
		}
		
		public static string _balancas {
			get {
				return ResourceManager.GetString("_balancas", resourceCulture);
			}
		}
		
		public static string _barras {
			get {
				return ResourceManager.GetString("_barras", resourceCulture);
			}
		}
		
		public static string _base_calculo {
			get {
				return ResourceManager.GetString("_base_calculo", resourceCulture);
			}
		}
		
		public static string _bloqueio_exportacoes {
			get {
				return ResourceManager.GetString("_bloqueio_exportacoes", resourceCulture);
			}
		}
		
		public static string _botoes {
			get {
				return ResourceManager.GetString("_botoes", resourceCulture);
			}
		}
		
		public static string _c_analiticos {
			get {
				return ResourceManager.GetString("_c_analiticos", resourceCulture);
			}
		}
		
		public static string _c_comp {
			get {
				return ResourceManager.GetString("_c_comp", resourceCulture);
			}
		}
		
		public static string _c_marginal {
			get {
				return ResourceManager.GetString("_c_marginal", resourceCulture);
			}
		}
		
		public static string _c_suav {
			get {
				return ResourceManager.GetString("_c_suav", resourceCulture);
			}
		}
		
		public static string _calc {
			get {
				return ResourceManager.GetString("_calc", resourceCulture);
			}
		}
		
		public static string _calculo_pos_otimizacao {
			get {
				return ResourceManager.GetString("_calculo_pos_otimizacao", resourceCulture);
			}
		}
		
		public static string _campo_em_falta {
			get {
				return ResourceManager.GetString("_campo_em_falta", resourceCulture);
			}
		}
		
		public static string _cancela {
			get {
				return ResourceManager.GetString("_cancela", resourceCulture);
			}
		}
		
		public static string _capacidade_ingestao_inra_producao_de_leite {
			get {
				return ResourceManager.GetString("_capacidade_ingestao_inra_producao_de_leite", resourceCulture);
			}
		}
		
		public static string _capturar {
			get {
				return ResourceManager.GetString("_capturar", resourceCulture);
			}
		}
		
		public static string _capturar_mps {
			get {
				return ResourceManager.GetString("_capturar_mps", resourceCulture);
			}
		}
		
		public static string _caracteres {
			get {
				return ResourceManager.GetString("_caracteres", resourceCulture);
			}
		}
		
		public static string _carregar_grupo {
			get {
				return ResourceManager.GetString("_carregar_grupo", resourceCulture);
			}
		}
		
		public static string _casas_decimais {
			get {
				return ResourceManager.GetString("_casas_decimais", resourceCulture);
			}
		}
		
		public static string _celula {
			get {
				return ResourceManager.GetString("_celula", resourceCulture);
			}
		}
		
		public static string _celula_activa_das_tabelas {
			get {
				return ResourceManager.GetString("_celula_activa_das_tabelas", resourceCulture);
			}
		}
		
		public static string _change_MP_to {
			get {
				return ResourceManager.GetString("_change_MP_to", resourceCulture);
			}
		}
		
		public static string _chapa_de_impressao {
			get {
				return ResourceManager.GetString("_chapa_de_impressao", resourceCulture);
			}
		}
		
		public static string _cod {
			get {
				return ResourceManager.GetString("_cod", resourceCulture);
			}
		}
		
		public static string _cod_conteudos {
			get {
				return ResourceManager.GetString("_cod_conteudos", resourceCulture);
			}
		}
		
		public static string _cod_gr_aditivos {
			get {
				return ResourceManager.GetString("_cod_gr_aditivos", resourceCulture);
			}
		}
		
		public static string _cod_mp_existe_1 {
			get {
				return ResourceManager.GetString("_cod_mp_existe_1", resourceCulture);
			}
		}
		
		public static string _cod_mp_existe_2 {
			get {
				return ResourceManager.GetString("_cod_mp_existe_2", resourceCulture);
			}
		}
		
		public static string _cod_mp_nenhum_valido {
			get {
				return ResourceManager.GetString("_cod_mp_nenhum_valido", resourceCulture);
			}
		}
		
		public static string _cod_mp_vao_ser_alterados {
			get {
				return ResourceManager.GetString("_cod_mp_vao_ser_alterados", resourceCulture);
			}
		}
		
		public static string _code {
			get {
				return ResourceManager.GetString("_code", resourceCulture);
			}
		}
		
		public static string _codigo_da_mp {
			get {
				return ResourceManager.GetString("_codigo_da_mp", resourceCulture);
			}
		}
		
		public static string _codigo_de_barras {
			get {
				return ResourceManager.GetString("_codigo_de_barras", resourceCulture);
			}
		}
		
		public static string _codigo_disponivel {
			get {
				return ResourceManager.GetString("_codigo_disponivel", resourceCulture);
			}
		}
		
		public static string _codigo_do_nutriente_densidade {
			get {
				return ResourceManager.GetString("_codigo_do_nutriente_densidade", resourceCulture);
			}
		}
		
		public static string _codigo_do_nutriente_humidade {
			get {
				return ResourceManager.GetString("_codigo_do_nutriente_humidade", resourceCulture);
			}
		}
		
		public static string _codigo_do_nutriente_mat_seca {
			get {
				return ResourceManager.GetString("_codigo_do_nutriente_mat_seca", resourceCulture);
			}
		}
		
		public static string _codigo_existente {
			get {
				return ResourceManager.GetString("_codigo_existente", resourceCulture);
			}
		}
		
		public static string _codigo_inexistente {
			get {
				return ResourceManager.GetString("_codigo_inexistente", resourceCulture);
			}
		}
		
		public static string _codigo_postal {
			get {
				return ResourceManager.GetString("_codigo_postal", resourceCulture);
			}
		}
		
		public static string _codigos_duplicados {
			get {
				return ResourceManager.GetString("_codigos_duplicados", resourceCulture);
			}
		}
		
		public static string _coef {
			get {
				return ResourceManager.GetString("_coef", resourceCulture);
			}
		}
		
		public static string _col {
			get {
				return ResourceManager.GetString("_col", resourceCulture);
			}
		}
		
		public static string _columns_reset {
			get {
				return ResourceManager.GetString("_columns_reset", resourceCulture);
			}
		}
		
		public static string _com {
			get {
				return ResourceManager.GetString("_com", resourceCulture);
			}
		}
		
		public static string _com_precos {
			get {
				return ResourceManager.GetString("_com_precos", resourceCulture);
			}
		}
		
		public static string _com_teores {
			get {
				return ResourceManager.GetString("_com_teores", resourceCulture);
			}
		}
		
		public static string _comp {
			get {
				return ResourceManager.GetString("_comp", resourceCulture);
			}
		}
		
		public static string _compactar {
			get {
				return ResourceManager.GetString("_compactar", resourceCulture);
			}
		}
		
		public static string _comparacao {
			get {
				return ResourceManager.GetString("_comparacao", resourceCulture);
			}
		}
		
		public static string _comparativa {
			get {
				return ResourceManager.GetString("_comparativa", resourceCulture);
			}
		}
		
		public static string _composicao {
			get {
				return ResourceManager.GetString("_composicao", resourceCulture);
			}
		}
		
		public static string _composicao_familias_MPs {
			get {
				return ResourceManager.GetString("_composicao_familias_MPs", resourceCulture);
			}
		}
		
		public static string _compostos {
			get {
				return ResourceManager.GetString("_compostos", resourceCulture);
			}
		}
		
		public static string _conc_kg {
			get {
				return ResourceManager.GetString("_conc_kg", resourceCulture);
			}
		}
		
		public static string _concentracao {
			get {
				return ResourceManager.GetString("_concentracao", resourceCulture);
			}
		}
		
		public static string _concentrados {
			get {
				return ResourceManager.GetString("_concentrados", resourceCulture);
			}
		}
		
		public static string _concluido {
			get {
				return ResourceManager.GetString("_concluido", resourceCulture);
			}
		}
		
		public static string _conferidas {
			get {
				return ResourceManager.GetString("_conferidas", resourceCulture);
			}
		}
		
		public static string _conferido {
			get {
				return ResourceManager.GetString("_conferido", resourceCulture);
			}
		}
		
		public static string _conferir_tudo {
			get {
				return ResourceManager.GetString("_conferir_tudo", resourceCulture);
			}
		}
		
		public static string _configuracao {
			get {
				return ResourceManager.GetString("_configuracao", resourceCulture);
			}
		}
		
		public static string _confirma {
			get {
				return ResourceManager.GetString("_confirma", resourceCulture);
			}
		}
		
		public static string _confirma_abandono_question {
			get {
				return ResourceManager.GetString("_confirma_abandono_question", resourceCulture);
			}
		}
		
		public static string _confirma_cod {
			get {
				return ResourceManager.GetString("_confirma_cod", resourceCulture);
			}
		}
		
		public static string _confirma_eliminacao_question {
			get {
				return ResourceManager.GetString("_confirma_eliminacao_question", resourceCulture);
			}
		}
		
		public static string _confirma_eliminacao_tabela {
			get {
				return ResourceManager.GetString("_confirma_eliminacao_tabela", resourceCulture);
			}
		}
		
		public static string _confirmaCopiar {
			get {
				return ResourceManager.GetString("_confirmaCopiar", resourceCulture);
			}
		}
		
		public static string _confirmMover {
			get {
				return ResourceManager.GetString("_confirmMover", resourceCulture);
			}
		}
		
		public static string _confirmRestaurar {
			get {
				return ResourceManager.GetString("_confirmRestaurar", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_1 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_1", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_10 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_10", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_11 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_11", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_12 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_12", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_13 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_13", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_14 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_14", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_15 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_15", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_16 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_16", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_17 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_17", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_18 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_18", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_2 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_2", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_3 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_3", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_4 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_4", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_5 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_5", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_6 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_6", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_7 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_7", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_8 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_8", resourceCulture);
			}
		}
		
		public static string _constituinte_analitico_9 {
			get {
				return ResourceManager.GetString("_constituinte_analitico_9", resourceCulture);
			}
		}
		
		public static string _constituintes_analiticos {
			get {
				return ResourceManager.GetString("_constituintes_analiticos", resourceCulture);
			}
		}
		
		public static string _constituintes_analiticos_obrigatorios {
			get {
				return ResourceManager.GetString("_constituintes_analiticos_obrigatorios", resourceCulture);
			}
		}
		
		public static string _constituintes_analiticos_voluntarios {
			get {
				return ResourceManager.GetString("_constituintes_analiticos_voluntarios", resourceCulture);
			}
		}
		
		public static string _consumos {
			get {
				return ResourceManager.GetString("_consumos", resourceCulture);
			}
		}
		
		public static string _consumptionsRM {
			get {
				return ResourceManager.GetString("_consumptionsRM", resourceCulture);
			}
		}
		
		public static string _conta_corrente {
			get {
				return ResourceManager.GetString("_conta_corrente", resourceCulture);
			}
		}
		
		public static string _contador {
			get {
				return ResourceManager.GetString("_contador", resourceCulture);
			}
		}
		
		public static string _contem {
			get {
				return ResourceManager.GetString("_contem", resourceCulture);
			}
		}
		
		public static string _conteudos {
			get {
				return ResourceManager.GetString("_conteudos", resourceCulture);
			}
		}
		
		public static string _continua_question {
			get {
				return ResourceManager.GetString("_continua_question", resourceCulture);
			}
		}
		
		public static string _conversao {
			get {
				return ResourceManager.GetString("_conversao", resourceCulture);
			}
		}
		
		public static string _conversao_de_codigos {
			get {
				return ResourceManager.GetString("_conversao_de_codigos", resourceCulture);
			}
		}
		
		public static string _conversao_em_falta {
			get {
				return ResourceManager.GetString("_conversao_em_falta", resourceCulture);
			}
		}
		
		public static string _copia_mp {
			get {
				return ResourceManager.GetString("_copia_mp", resourceCulture);
			}
		}
		
		public static string _copia_tabela {
			get {
				return ResourceManager.GetString("_copia_tabela", resourceCulture);
			}
		}
		
		public static string _copiar {
			get {
				return ResourceManager.GetString("_copiar", resourceCulture);
			}
		}
		
		public static string _copiar_coluna {
			get {
				return ResourceManager.GetString("_copiar_coluna", resourceCulture);
			}
		}
		
		public static string _copiar_linha {
			get {
				return ResourceManager.GetString("_copiar_linha", resourceCulture);
			}
		}
		
		public static string _coprodutos {
			get {
				return ResourceManager.GetString("_coprodutos", resourceCulture);
			}
		}
		
		public static string _copyToLeft {
			get {
				return ResourceManager.GetString("_copyToLeft", resourceCulture);
			}
		}
		
		public static string _copyToRight {
			get {
				return ResourceManager.GetString("_copyToRight", resourceCulture);
			}
		}
		
		public static string _corr_ms {
			get {
				return ResourceManager.GetString("_corr_ms", resourceCulture);
			}
		}
		
		public static string _crescimento {
			get {
				return ResourceManager.GetString("_crescimento", resourceCulture);
			}
		}
		
		public static string _cria_mp {
			get {
				return ResourceManager.GetString("_cria_mp", resourceCulture);
			}
		}
		
		public static string _cria_problema {
			get {
				return ResourceManager.GetString("_cria_problema", resourceCulture);
			}
		}
		
		public static string _criterio_de_arredondamento {
			get {
				return ResourceManager.GetString("_criterio_de_arredondamento", resourceCulture);
			}
		}
		
		public static string _cstEmbalagem {
			get {
				return ResourceManager.GetString("_cstEmbalagem", resourceCulture);
			}
		}
		
		public static string _cstLogistica {
			get {
				return ResourceManager.GetString("_cstLogistica", resourceCulture);
			}
		}
		
		public static string _cstPalete {
			get {
				return ResourceManager.GetString("_cstPalete", resourceCulture);
			}
		}
		
		public static string _cstQuebra {
			get {
				return ResourceManager.GetString("_cstQuebra", resourceCulture);
			}
		}
		
		public static string _currency {
			get {
				return ResourceManager.GetString("_currency", resourceCulture);
			}
		}
		
		public static string _custo {
			get {
				return ResourceManager.GetString("_custo", resourceCulture);
			}
		}
		
		public static string _custo_kg {
			get {
				return ResourceManager.GetString("_custo_kg", resourceCulture);
			}
		}
		
		public static string _custo_lote {
			get {
				return ResourceManager.GetString("_custo_lote", resourceCulture);
			}
		}
		
		public static string _custo_ton {
			get {
				return ResourceManager.GetString("_custo_ton", resourceCulture);
			}
		}
		
		public static string _custo_total {
			get {
				return ResourceManager.GetString("_custo_total", resourceCulture);
			}
		}
		
		public static string _custo_un {
			get {
				return ResourceManager.GetString("_custo_un", resourceCulture);
			}
		}
		
		public static string _custos_prod {
			get {
				return ResourceManager.GetString("_custos_prod", resourceCulture);
			}
		}
		
		public static string _d_actualiz {
			get {
				return ResourceManager.GetString("_d_actualiz", resourceCulture);
			}
		}
		
		public static string _d_geracao {
			get {
				return ResourceManager.GetString("_d_geracao", resourceCulture);
			}
		}
		
		public static string _d_ult_grav {
			get {
				return ResourceManager.GetString("_d_ult_grav", resourceCulture);
			}
		}
		
		public static string _dados {
			get {
				return ResourceManager.GetString("_dados", resourceCulture);
			}
		}
		
		public static string _dados_complementares {
			get {
				return ResourceManager.GetString("_dados_complementares", resourceCulture);
			}
		}
		
		public static string _daily {
			get {
				return ResourceManager.GetString("_daily", resourceCulture);
			}
		}
		
		public static string _data {
			get {
				return ResourceManager.GetString("_data", resourceCulture);
			}
		}
		
		public static string _data_de_actualizacao {
			get {
				return ResourceManager.GetString("_data_de_actualizacao", resourceCulture);
			}
		}
		
		public static string _data_de_geracao {
			get {
				return ResourceManager.GetString("_data_de_geracao", resourceCulture);
			}
		}
		
		public static string _datas_de_validade_automaticas {
			get {
				return ResourceManager.GetString("_datas_de_validade_automaticas", resourceCulture);
			}
		}
		
		public static string _dateModified {
			get {
				return ResourceManager.GetString("_dateModified", resourceCulture);
			}
		}
		
		public static string _de {
			get {
				return ResourceManager.GetString("_de", resourceCulture);
			}
		}
		
		public static string _decomposicao {
			get {
				return ResourceManager.GetString("_decomposicao", resourceCulture);
			}
		}
		
		public static string _definicao_de_conteudos {
			get {
				return ResourceManager.GetString("_definicao_de_conteudos", resourceCulture);
			}
		}
		
		public static string _definicao_de_cores {
			get {
				return ResourceManager.GetString("_definicao_de_cores", resourceCulture);
			}
		}
		
		public static string _definicao_de_grupos_de_aditivos {
			get {
				return ResourceManager.GetString("_definicao_de_grupos_de_aditivos", resourceCulture);
			}
		}
		
		public static string _definicao_de_relacoes {
			get {
				return ResourceManager.GetString("_definicao_de_relacoes", resourceCulture);
			}
		}
		
		public static string _definicoes {
			get {
				return ResourceManager.GetString("_definicoes", resourceCulture);
			}
		}
		
		public static string _definir_grupo {
			get {
				return ResourceManager.GetString("_definir_grupo", resourceCulture);
			}
		}
		
		public static string _del_RMs {
			get {
				return ResourceManager.GetString("_del_RMs", resourceCulture);
			}
		}
		
		public static string _denomin {
			get {
				return ResourceManager.GetString("_denomin", resourceCulture);
			}
		}
		
		public static string _depura_atalho {
			get {
				return ResourceManager.GetString("_depura_atalho", resourceCulture);
			}
		}
		
		public static string _descompactar_para_pasta_nao_vazia {
			get {
				return ResourceManager.GetString("_descompactar_para_pasta_nao_vazia", resourceCulture);
			}
		}
		
		public static string _descricao_p_etiquetas {
			get {
				return ResourceManager.GetString("_descricao_p_etiquetas", resourceCulture);
			}
		}
		
		public static string _description {
			get {
				return ResourceManager.GetString("_description", resourceCulture);
			}
		}
		
		public static string _destino {
			get {
				return ResourceManager.GetString("_destino", resourceCulture);
			}
		}
		
		public static string _deve_fazer_copias_de_seguranca {
			get {
				return ResourceManager.GetString("_deve_fazer_copias_de_seguranca", resourceCulture);
			}
		}
		
		public static string _deve_gravar_antes {
			get {
				return ResourceManager.GetString("_deve_gravar_antes", resourceCulture);
			}
		}
		
		public static string _diario {
			get {
				return ResourceManager.GetString("_diario", resourceCulture);
			}
		}
		
		public static string _diario_de_mat_primas {
			get {
				return ResourceManager.GetString("_diario_de_mat_primas", resourceCulture);
			}
		}
		
		public static string _diario_de_producao {
			get {
				return ResourceManager.GetString("_diario_de_producao", resourceCulture);
			}
		}
		
		public static string _dif {
			get {
				return ResourceManager.GetString("_dif", resourceCulture);
			}
		}
		
		public static string _dif_custo {
			get {
				return ResourceManager.GetString("_dif_custo", resourceCulture);
			}
		}
		
		public static string _directory {
			get {
				return ResourceManager.GetString("_directory", resourceCulture);
			}
		}
		
		public static string _diretorio_nao_disponivel {
			get {
				return ResourceManager.GetString("_diretorio_nao_disponivel", resourceCulture);
			}
		}
		
		public static string _diversos {
			get {
				return ResourceManager.GetString("_diversos", resourceCulture);
			}
		}
		
		public static string _documento {
			get {
				return ResourceManager.GetString("_documento", resourceCulture);
			}
		}
		
		public static string _duplicar {
			get {
				return ResourceManager.GetString("_duplicar", resourceCulture);
			}
		}
		
		public static string _e {
			get {
				return ResourceManager.GetString("_e", resourceCulture);
			}
		}
		
		public static string _e_necessario_definir_todos_os_parametros {
			get {
				return ResourceManager.GetString("_e_necessario_definir_todos_os_parametros", resourceCulture);
			}
		}
		
		public static string _edicao {
			get {
				return ResourceManager.GetString("_edicao", resourceCulture);
			}
		}
		
		public static string _editar {
			get {
				return ResourceManager.GetString("_editar", resourceCulture);
			}
		}
		
		public static string _elimina_linha {
			get {
				return ResourceManager.GetString("_elimina_linha", resourceCulture);
			}
		}
		
		public static string _elimina_password {
			get {
				return ResourceManager.GetString("_elimina_password", resourceCulture);
			}
		}
		
		public static string _elimina_tabela {
			get {
				return ResourceManager.GetString("_elimina_tabela", resourceCulture);
			}
		}
		
		public static string _eliminar {
			get {
				return ResourceManager.GetString("_eliminar", resourceCulture);
			}
		}
		
		public static string _eliminar_limites {
			get {
				return ResourceManager.GetString("_eliminar_limites", resourceCulture);
			}
		}
		
		public static string _em_comparacao {
			get {
				return ResourceManager.GetString("_em_comparacao", resourceCulture);
			}
		}
		
		public static string _encoding_fich_etiq {
			get {
				return ResourceManager.GetString("_encoding_fich_etiq", resourceCulture);
			}
		}
		
		public static string _entidade {
			get {
				return ResourceManager.GetString("_entidade", resourceCulture);
			}
		}
		
		public static string _entidades {
			get {
				return ResourceManager.GetString("_entidades", resourceCulture);
			}
		}
		
		public static string _entidades_alteracoes {
			get {
				return ResourceManager.GetString("_entidades_alteracoes", resourceCulture);
			}
		}
		
		public static string _entrada_no_torroria {
			get {
				return ResourceManager.GetString("_entrada_no_torroria", resourceCulture);
			}
		}
		
		public static string _entradas {
			get {
				return ResourceManager.GetString("_entradas", resourceCulture);
			}
		}
		
		public static string _enum_ConstraintType_GRUPO {
			get {
				return ResourceManager.GetString("_enum_ConstraintType_GRUPO", resourceCulture);
			}
		}
		
		public static string _enum_ConstraintType_LOTE {
			get {
				return ResourceManager.GetString("_enum_ConstraintType_LOTE", resourceCulture);
			}
		}
		
		public static string _enum_ConstraintType_MATERIA_PRIMA {
			get {
				return ResourceManager.GetString("_enum_ConstraintType_MATERIA_PRIMA", resourceCulture);
			}
		}
		
		public static string _enum_ConstraintType_NUTRIENTE {
			get {
				return ResourceManager.GetString("_enum_ConstraintType_NUTRIENTE", resourceCulture);
			}
		}
		
		public static string _enum_ConstraintType_RELACAO_NUTRIENTES {
			get {
				return ResourceManager.GetString("_enum_ConstraintType_RELACAO_NUTRIENTES", resourceCulture);
			}
		}
		
		public static string _enum_LpSensitivityType_Fixed_Max {
			get {
				return ResourceManager.GetString("_enum_LpSensitivityType_Fixed_Max", resourceCulture);
			}
		}
		
		public static string _enum_LpSensitivityType_Fixed_Min {
			get {
				return ResourceManager.GetString("_enum_LpSensitivityType_Fixed_Min", resourceCulture);
			}
		}
		
		public static string _enum_LpSensitivityType_Max {
			get {
				return ResourceManager.GetString("_enum_LpSensitivityType_Max", resourceCulture);
			}
		}
		
		public static string _enum_LpSensitivityType_Min {
			get {
				return ResourceManager.GetString("_enum_LpSensitivityType_Min", resourceCulture);
			}
		}
		
		public static string _enum_LpSensitivityType_UNDEFINED {
			get {
				return ResourceManager.GetString("_enum_LpSensitivityType_UNDEFINED", resourceCulture);
			}
		}
		
		public static string _enum_ProblemaState_ACTIVE {
			get {
				return ResourceManager.GetString("_enum_ProblemaState_ACTIVE", resourceCulture);
			}
		}
		
		public static string _enum_ProblemaState_ARCHIVED {
			get {
				return ResourceManager.GetString("_enum_ProblemaState_ARCHIVED", resourceCulture);
			}
		}
		
		public static string _enum_ProblemaState_DRAFT {
			get {
				return ResourceManager.GetString("_enum_ProblemaState_DRAFT", resourceCulture);
			}
		}
		
		public static string _enum_Status_ACCURACY_ERROR {
			get {
				return ResourceManager.GetString("_enum_Status_ACCURACY_ERROR", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_MIN_GREATER_THAN_MAX {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_MIN_GREATER_THAN_MAX", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_MIN_WITHOUT_PRICE {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_MIN_WITHOUT_PRICE", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_OFFERS_MISSING {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_OFFERS_MISSING", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_OFFERS_PRICE_MISSING {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_OFFERS_PRICE_MISSING", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_OFFERS_SUM_MINS_GREATER_THAN_BATCH {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_OFFERS_SUM_MINS_GREATER_THAN_BATCH", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_RELAX_FAILED {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_RELAX_FAILED", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_RESTRICTION_INVALID_VALUE {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_RESTRICTION_INVALID_VALUE", resourceCulture);
			}
		}
		
		public static string _enum_Status_INFEASIBLE_RESTRICTION_MIN {
			get {
				return ResourceManager.GetString("_enum_Status_INFEASIBLE_RESTRICTION_MIN", resourceCulture);
			}
		}
		
		public static string _ephemeralMode {
			get {
				return ResourceManager.GetString("_ephemeralMode", resourceCulture);
			}
		}
		
		public static string _ephemeralMode_description {
			get {
				return ResourceManager.GetString("_ephemeralMode_description", resourceCulture);
			}
		}
		
		public static string _especie {
			get {
				return ResourceManager.GetString("_especie", resourceCulture);
			}
		}
		
		public static string _especie_1 {
			get {
				return ResourceManager.GetString("_especie_1", resourceCulture);
			}
		}
		
		public static string _especie_2 {
			get {
				return ResourceManager.GetString("_especie_2", resourceCulture);
			}
		}
		
		public static string _especie_3 {
			get {
				return ResourceManager.GetString("_especie_3", resourceCulture);
			}
		}
		
		public static string _especie_4 {
			get {
				return ResourceManager.GetString("_especie_4", resourceCulture);
			}
		}
		
		public static string _especies {
			get {
				return ResourceManager.GetString("_especies", resourceCulture);
			}
		}
		
		public static string _esta_operacao_pode_ser_repetida_neste_caso_os_movimentos {
			get {
				return ResourceManager.GetString("_esta_operacao_pode_ser_repetida_neste_caso_os_movimentos", resourceCulture);
			}
		}
		
		public static string _estado_fisico {
			get {
				return ResourceManager.GetString("_estado_fisico", resourceCulture);
			}
		}
		
		public static string _estados_fisicos {
			get {
				return ResourceManager.GetString("_estados_fisicos", resourceCulture);
			}
		}
		
		public static string _etiqueta {
			get {
				return ResourceManager.GetString("_etiqueta", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_1 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_1", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_10 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_10", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_11 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_11", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_2 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_2", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_3 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_3", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_4 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_4", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_5 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_5", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_6 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_6", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_7 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_7", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_8 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_8", resourceCulture);
			}
		}
		
		public static string _etiqueta_conteudo_9 {
			get {
				return ResourceManager.GetString("_etiqueta_conteudo_9", resourceCulture);
			}
		}
		
		public static string _etiqueta_OIs {
			get {
				return ResourceManager.GetString("_etiqueta_OIs", resourceCulture);
			}
		}
		
		public static string _etiquetas {
			get {
				return ResourceManager.GetString("_etiquetas", resourceCulture);
			}
		}
		
		public static string _evolucao {
			get {
				return ResourceManager.GetString("_evolucao", resourceCulture);
			}
		}
		
		public static string _ex {
			get {
				return ResourceManager.GetString("_ex", resourceCulture);
			}
		}
		
		public static string _ex_qt {
			get {
				return ResourceManager.GetString("_ex_qt", resourceCulture);
			}
		}
		
		public static string _excesso_de_tentativas_de_password {
			get {
				return ResourceManager.GetString("_excesso_de_tentativas_de_password", resourceCulture);
			}
		}
		
		public static string _exchange {
			get {
				return ResourceManager.GetString("_exchange", resourceCulture);
			}
		}
		
		public static string _excluir {
			get {
				return ResourceManager.GetString("_excluir", resourceCulture);
			}
		}
		
		public static string _executa {
			get {
				return ResourceManager.GetString("_executa", resourceCulture);
			}
		}
		
		public static string _exigencias_nutricionais_em_materia_seca {
			get {
				return ResourceManager.GetString("_exigencias_nutricionais_em_materia_seca", resourceCulture);
			}
		}
		
		public static string _existencia {
			get {
				return ResourceManager.GetString("_existencia", resourceCulture);
			}
		}
		
		public static string _existencias {
			get {
				return ResourceManager.GetString("_existencias", resourceCulture);
			}
		}
		
		public static string _existencias_de_materias_primas {
			get {
				return ResourceManager.GetString("_existencias_de_materias_primas", resourceCulture);
			}
		}
		
		public static string _existentes {
			get {
				return ResourceManager.GetString("_existentes", resourceCulture);
			}
		}
		
		public static string _existentes_no_novo_ano_deverao_ser_reprocessados {
			get {
				return ResourceManager.GetString("_existentes_no_novo_ano_deverao_ser_reprocessados", resourceCulture);
			}
		}
		
		public static string _expandida {
			get {
				return ResourceManager.GetString("_expandida", resourceCulture);
			}
		}
		
		public static string _explosao {
			get {
				return ResourceManager.GetString("_explosao", resourceCulture);
			}
		}
		
		public static string _exporta {
			get {
				return ResourceManager.GetString("_exporta", resourceCulture);
			}
		}
		
		public static string _exportacao_1_conferencia {
			get {
				return ResourceManager.GetString("_exportacao_1_conferencia", resourceCulture);
			}
		}
		
		public static string _exportacao_2_conferencias {
			get {
				return ResourceManager.GetString("_exportacao_2_conferencias", resourceCulture);
			}
		}
		
		public static string _exportacao_livre {
			get {
				return ResourceManager.GetString("_exportacao_livre", resourceCulture);
			}
		}
		
		public static string _exportacao_para_automatos {
			get {
				return ResourceManager.GetString("_exportacao_para_automatos", resourceCulture);
			}
		}
		
		public static string _exportacao_para_excel {
			get {
				return ResourceManager.GetString("_exportacao_para_excel", resourceCulture);
			}
		}
		
		public static string _exportacoes {
			get {
				return ResourceManager.GetString("_exportacoes", resourceCulture);
			}
		}
		
		public static string _exportUnit {
			get {
				return ResourceManager.GetString("_exportUnit", resourceCulture);
			}
		}
		
		public static string _expressao {
			get {
				return ResourceManager.GetString("_expressao", resourceCulture);
			}
		}
		
		public static string _fabricante {
			get {
				return ResourceManager.GetString("_fabricante", resourceCulture);
			}
		}
		
		public static string _fabrico_date {
			get {
				return ResourceManager.GetString("_fabrico_date", resourceCulture);
			}
		}
		
		public static string _factor_mult {
			get {
				return ResourceManager.GetString("_factor_mult", resourceCulture);
			}
		}
		
		public static string _familia {
			get {
				return ResourceManager.GetString("_familia", resourceCulture);
			}
		}
		
		public static string _familias_mp {
			get {
				return ResourceManager.GetString("_familias_mp", resourceCulture);
			}
		}
		
		public static string _fecho_de_ano {
			get {
				return ResourceManager.GetString("_fecho_de_ano", resourceCulture);
			}
		}
		
		public static string _ficha_de_materia_prima {
			get {
				return ResourceManager.GetString("_ficha_de_materia_prima", resourceCulture);
			}
		}
		
		public static string _ficheiro_convertido {
			get {
				return ResourceManager.GetString("_ficheiro_convertido", resourceCulture);
			}
		}
		
		public static string _ficheiro_formulas_grande {
			get {
				return ResourceManager.GetString("_ficheiro_formulas_grande", resourceCulture);
			}
		}
		
		public static string _ficheiro_inexistente {
			get {
				return ResourceManager.GetString("_ficheiro_inexistente", resourceCulture);
			}
		}
		
		public static string _ficheiro_inexistente_texto {
			get {
				return ResourceManager.GetString("_ficheiro_inexistente_texto", resourceCulture);
			}
		}
		
		public static string _ficheiros_excel {
			get {
				return ResourceManager.GetString("_ficheiros_excel", resourceCulture);
			}
		}
		
		public static string _file {
			get {
				return ResourceManager.GetString("_file", resourceCulture);
			}
		}
		
		public static string _fileClose {
			get {
				return ResourceManager.GetString("_fileClose", resourceCulture);
			}
		}
		
		public static string _fileSave {
			get {
				return ResourceManager.GetString("_fileSave", resourceCulture);
			}
		}
		
		public static string _fileSaveAs {
			get {
				return ResourceManager.GetString("_fileSaveAs", resourceCulture);
			}
		}
		
		public static string _fileSingle {
			get {
				return ResourceManager.GetString("_fileSingle", resourceCulture);
			}
		}
		
		public static string _fileText {
			get {
				return ResourceManager.GetString("_fileText", resourceCulture);
			}
		}
		
		public static string _fileXLS {
			get {
				return ResourceManager.GetString("_fileXLS", resourceCulture);
			}
		}
		
		public static string _fixar_teores {
			get {
				return ResourceManager.GetString("_fixar_teores", resourceCulture);
			}
		}
		
		public static string _fixed {
			get {
				return ResourceManager.GetString("_fixed", resourceCulture);
			}
		}
		
		public static string _folhas_de_calculo {
			get {
				return ResourceManager.GetString("_folhas_de_calculo", resourceCulture);
			}
		}
		
		public static string _fonte {
			get {
				return ResourceManager.GetString("_fonte", resourceCulture);
			}
		}
		
		public static string _fonte_original {
			get {
				return ResourceManager.GetString("_fonte_original", resourceCulture);
			}
		}
		
		public static string _foram_alterados_precos_na_lista {
			get {
				return ResourceManager.GetString("_foram_alterados_precos_na_lista", resourceCulture);
			}
		}
		
		public static string _formula {
			get {
				return ResourceManager.GetString("_formula", resourceCulture);
			}
		}
		
		public static string _formula_como_materia_prima {
			get {
				return ResourceManager.GetString("_formula_como_materia_prima", resourceCulture);
			}
		}
		
		public static string _formula_composto {
			get {
				return ResourceManager.GetString("_formula_composto", resourceCulture);
			}
		}
		
		public static string _formula_de_fabrico {
			get {
				return ResourceManager.GetString("_formula_de_fabrico", resourceCulture);
			}
		}
		
		public static string _formulacao_continua {
			get {
				return ResourceManager.GetString("_formulacao_continua", resourceCulture);
			}
		}
		
		public static string _formulacao_de_alimentos_compostos {
			get {
				return ResourceManager.GetString("_formulacao_de_alimentos_compostos", resourceCulture);
			}
		}
		
		public static string _formular {
			get {
				return ResourceManager.GetString("_formular", resourceCulture);
			}
		}
		
		public static string _formular_com_precos_nulos {
			get {
				return ResourceManager.GetString("_formular_com_precos_nulos", resourceCulture);
			}
		}
		
		public static string _formulas {
			get {
				return ResourceManager.GetString("_formulas", resourceCulture);
			}
		}
		
		public static string _formulas_com {
			get {
				return ResourceManager.GetString("_formulas_com", resourceCulture);
			}
		}
		
		public static string _formulas_de_fabrico {
			get {
				return ResourceManager.GetString("_formulas_de_fabrico", resourceCulture);
			}
		}
		
		public static string _formulas_selecionadas {
			get {
				return ResourceManager.GetString("_formulas_selecionadas", resourceCulture);
			}
		}
		
		public static string _formulas_status_nao_alteraveis {
			get {
				return ResourceManager.GetString("_formulas_status_nao_alteraveis", resourceCulture);
			}
		}
		
		public static string _formulas_status_nao_eliminadas {
			get {
				return ResourceManager.GetString("_formulas_status_nao_eliminadas", resourceCulture);
			}
		}
		
		public static string _forragens {
			get {
				return ResourceManager.GetString("_forragens", resourceCulture);
			}
		}
		
		public static string _from {
			get {
				return ResourceManager.GetString("_from", resourceCulture);
			}
		}
		
		public static string _fromResult {
			get {
				return ResourceManager.GetString("_fromResult", resourceCulture);
			}
		}
		
		public static string _fundo_das_janelas {
			get {
				return ResourceManager.GetString("_fundo_das_janelas", resourceCulture);
			}
		}
		
		public static string _fundo_das_listas_de_escolha {
			get {
				return ResourceManager.GetString("_fundo_das_listas_de_escolha", resourceCulture);
			}
		}
		
		public static string _fundo_das_tabelas_e_textos {
			get {
				return ResourceManager.GetString("_fundo_das_tabelas_e_textos", resourceCulture);
			}
		}
		
		public static string _fundo_dos_titulos_das_tabelas {
			get {
				return ResourceManager.GetString("_fundo_dos_titulos_das_tabelas", resourceCulture);
			}
		}
		
		public static string _ganho {
			get {
				return ResourceManager.GetString("_ganho", resourceCulture);
			}
		}
		
		public static string _gera_etiqueta {
			get {
				return ResourceManager.GetString("_gera_etiqueta", resourceCulture);
			}
		}
		
		public static string _globalConstraints {
			get {
				return ResourceManager.GetString("_globalConstraints", resourceCulture);
			}
		}
		
		public static string _globalSensitivity {
			get {
				return ResourceManager.GetString("_globalSensitivity", resourceCulture);
			}
		}
		
		public static string _gmd {
			get {
				return ResourceManager.GetString("_gmd", resourceCulture);
			}
		}
		
		public static string _gr_funcional {
			get {
				return ResourceManager.GetString("_gr_funcional", resourceCulture);
			}
		}
		
		public static string _grava_por_cima_question {
			get {
				return ResourceManager.GetString("_grava_por_cima_question", resourceCulture);
			}
		}
		
		public static string _grava_tabela_question {
			get {
				return ResourceManager.GetString("_grava_tabela_question", resourceCulture);
			}
		}
		
		public static string _gravar {
			get {
				return ResourceManager.GetString("_gravar", resourceCulture);
			}
		}
		
		public static string _gravar_tabela {
			get {
				return ResourceManager.GetString("_gravar_tabela", resourceCulture);
			}
		}
		
		public static string _grid_no_items_selected {
			get {
				return ResourceManager.GetString("_grid_no_items_selected", resourceCulture);
			}
		}
		
		public static string _groups {
			get {
				return ResourceManager.GetString("_groups", resourceCulture);
			}
		}
		
		public static string _grupo {
			get {
				return ResourceManager.GetString("_grupo", resourceCulture);
			}
		}
		
		public static string _grupo_1 {
			get {
				return ResourceManager.GetString("_grupo_1", resourceCulture);
			}
		}
		
		public static string _grupo_2 {
			get {
				return ResourceManager.GetString("_grupo_2", resourceCulture);
			}
		}
		
		public static string _grupo_3 {
			get {
				return ResourceManager.GetString("_grupo_3", resourceCulture);
			}
		}
		
		public static string _grupo_4 {
			get {
				return ResourceManager.GetString("_grupo_4", resourceCulture);
			}
		}
		
		public static string _grupo_5 {
			get {
				return ResourceManager.GetString("_grupo_5", resourceCulture);
			}
		}
		
		public static string _grupo_alimentar {
			get {
				return ResourceManager.GetString("_grupo_alimentar", resourceCulture);
			}
		}
		
		public static string _grupo_de_afinidade {
			get {
				return ResourceManager.GetString("_grupo_de_afinidade", resourceCulture);
			}
		}
		
		public static string _grupos_alimentares {
			get {
				return ResourceManager.GetString("_grupos_alimentares", resourceCulture);
			}
		}
		
		public static string _grupos_de_aditivos {
			get {
				return ResourceManager.GetString("_grupos_de_aditivos", resourceCulture);
			}
		}
		
		public static string _grupos_de_afinidade {
			get {
				return ResourceManager.GetString("_grupos_de_afinidade", resourceCulture);
			}
		}
		
		public static string _grupos_de_parametros {
			get {
				return ResourceManager.GetString("_grupos_de_parametros", resourceCulture);
			}
		}
		
		public static string _grupos_funcionais {
			get {
				return ResourceManager.GetString("_grupos_funcionais", resourceCulture);
			}
		}
		
		public static string _ha_codigos_repetidos {
			get {
				return ResourceManager.GetString("_ha_codigos_repetidos", resourceCulture);
			}
		}
		
		public static string _heranca_msg {
			get {
				return ResourceManager.GetString("_heranca_msg", resourceCulture);
			}
		}
		
		public static string _historico {
			get {
				return ResourceManager.GetString("_historico", resourceCulture);
			}
		}
		
		public static string _historico_atividade {
			get {
				return ResourceManager.GetString("_historico_atividade", resourceCulture);
			}
		}
		
		public static string _history {
			get {
				return ResourceManager.GetString("_history", resourceCulture);
			}
		}
		
		public static string _humanizer_day_one {
			get {
				return ResourceManager.GetString("_humanizer_day_one", resourceCulture);
			}
		}
		
		public static string _humanizer_day_other {
			get {
				return ResourceManager.GetString("_humanizer_day_other", resourceCulture);
			}
		}
		
		public static string _humanizer_future {
			get {
				return ResourceManager.GetString("_humanizer_future", resourceCulture);
			}
		}
		
		public static string _humanizer_future_now {
			get {
				return ResourceManager.GetString("_humanizer_future_now", resourceCulture);
			}
		}
		
		public static string _humanizer_hour_one {
			get {
				return ResourceManager.GetString("_humanizer_hour_one", resourceCulture);
			}
		}
		
		public static string _humanizer_hour_other {
			get {
				return ResourceManager.GetString("_humanizer_hour_other", resourceCulture);
			}
		}
		
		public static string _humanizer_minute_one {
			get {
				return ResourceManager.GetString("_humanizer_minute_one", resourceCulture);
			}
		}
		
		public static string _humanizer_minute_other {
			get {
				return ResourceManager.GetString("_humanizer_minute_other", resourceCulture);
			}
		}
		
		public static string _humanizer_now {
			get {
				return ResourceManager.GetString("_humanizer_now", resourceCulture);
			}
		}
		
		public static string _humanizer_past {
			get {
				return ResourceManager.GetString("_humanizer_past", resourceCulture);
			}
		}
		
		public static string _id {
			get {
				return ResourceManager.GetString("_id", resourceCulture);
			}
		}
		
		public static string _idade {
			get {
				return ResourceManager.GetString("_idade", resourceCulture);
			}
		}
		
		public static string _identificador {
			get {
				return ResourceManager.GetString("_identificador", resourceCulture);
			}
		}
		
		public static string _idioma_dos_dados {
			get {
				return ResourceManager.GetString("_idioma_dos_dados", resourceCulture);
			}
		}
		
		public static string _idiomas {
			get {
				return ResourceManager.GetString("_idiomas", resourceCulture);
			}
		}
		
		public static string _igual {
			get {
				return ResourceManager.GetString("_igual", resourceCulture);
			}
		}
		
		public static string _impactMPs {
			get {
				return ResourceManager.GetString("_impactMPs", resourceCulture);
			}
		}
		
		public static string _impacts {
			get {
				return ResourceManager.GetString("_impacts", resourceCulture);
			}
		}
		
		public static string _import_requires_no_duplicates {
			get {
				return ResourceManager.GetString("_import_requires_no_duplicates", resourceCulture);
			}
		}
		
		public static string _importa {
			get {
				return ResourceManager.GetString("_importa", resourceCulture);
			}
		}
		
		public static string _importacao_concluida {
			get {
				return ResourceManager.GetString("_importacao_concluida", resourceCulture);
			}
		}
		
		public static string _importacoes {
			get {
				return ResourceManager.GetString("_importacoes", resourceCulture);
			}
		}
		
		public static string _imprime {
			get {
				return ResourceManager.GetString("_imprime", resourceCulture);
			}
		}
		
		public static string _imprimir_custos_animal_e_leite {
			get {
				return ResourceManager.GetString("_imprimir_custos_animal_e_leite", resourceCulture);
			}
		}
		
		public static string _inc_minima {
			get {
				return ResourceManager.GetString("_inc_minima", resourceCulture);
			}
		}
		
		public static string _incluir_analise_nutricional {
			get {
				return ResourceManager.GetString("_incluir_analise_nutricional", resourceCulture);
			}
		}
		
		public static string _incluir_analise_sensibilidade {
			get {
				return ResourceManager.GetString("_incluir_analise_sensibilidade", resourceCulture);
			}
		}
		
		public static string _incluir_MPs {
			get {
				return ResourceManager.GetString("_incluir_MPs", resourceCulture);
			}
		}
		
		public static string _incluir_MPs_recusadas {
			get {
				return ResourceManager.GetString("_incluir_MPs_recusadas", resourceCulture);
			}
		}
		
		public static string _incluir_precos {
			get {
				return ResourceManager.GetString("_incluir_precos", resourceCulture);
			}
		}
		
		public static string _inclusoes {
			get {
				return ResourceManager.GetString("_inclusoes", resourceCulture);
			}
		}
		
		public static string _incorp_ton {
			get {
				return ResourceManager.GetString("_incorp_ton", resourceCulture);
			}
		}
		
		public static string _incremento {
			get {
				return ResourceManager.GetString("_incremento", resourceCulture);
			}
		}
		
		public static string _incremento_coluna_2 {
			get {
				return ResourceManager.GetString("_incremento_coluna_2", resourceCulture);
			}
		}
		
		public static string _info_anterior {
			get {
				return ResourceManager.GetString("_info_anterior", resourceCulture);
			}
		}
		
		public static string _info_anterior_nao_disponivel {
			get {
				return ResourceManager.GetString("_info_anterior_nao_disponivel", resourceCulture);
			}
		}
		
		public static string _info_un_destino_copia {
			get {
				return ResourceManager.GetString("_info_un_destino_copia", resourceCulture);
			}
		}
		
		public static string _info_un_destino_tem_de_eliminar {
			get {
				return ResourceManager.GetString("_info_un_destino_tem_de_eliminar", resourceCulture);
			}
		}
		
		public static string _inicio {
			get {
				return ResourceManager.GetString("_inicio", resourceCulture);
			}
		}
		
		public static string _inserir_linha_abaixo {
			get {
				return ResourceManager.GetString("_inserir_linha_abaixo", resourceCulture);
			}
		}
		
		public static string _inserir_linha_acima {
			get {
				return ResourceManager.GetString("_inserir_linha_acima", resourceCulture);
			}
		}
		
		public static string _intervalo_de_seguranca {
			get {
				return ResourceManager.GetString("_intervalo_de_seguranca", resourceCulture);
			}
		}
		
		public static string _invalid_loc {
			get {
				return ResourceManager.GetString("_invalid_loc", resourceCulture);
			}
		}
		
		public static string _item_vazio {
			get {
				return ResourceManager.GetString("_item_vazio", resourceCulture);
			}
		}
		
		public static string _items {
			get {
				return ResourceManager.GetString("_items", resourceCulture);
			}
		}
		
		public static string _items_selected {
			get {
				return ResourceManager.GetString("_items_selected", resourceCulture);
			}
		}
		
		public static string _itens_a_imprimir {
			get {
				return ResourceManager.GetString("_itens_a_imprimir", resourceCulture);
			}
		}
		
		public static string _itens_gerais {
			get {
				return ResourceManager.GetString("_itens_gerais", resourceCulture);
			}
		}
		
		public static string _iteracoes {
			get {
				return ResourceManager.GetString("_iteracoes", resourceCulture);
			}
		}
		
		public static string _kg {
			get {
				return ResourceManager.GetString("_kg", resourceCulture);
			}
		}
		
		public static string _lastBuy {
			get {
				return ResourceManager.GetString("_lastBuy", resourceCulture);
			}
		}
		
		public static string _latest_version {
			get {
				return ResourceManager.GetString("_latest_version", resourceCulture);
			}
		}
		
		public static string _leite {
			get {
				return ResourceManager.GetString("_leite", resourceCulture);
			}
		}
		
		public static string _licenciado_para {
			get {
				return ResourceManager.GetString("_licenciado_para", resourceCulture);
			}
		}
		
		public static string _license_mod_multi {
			get {
				return ResourceManager.GetString("_license_mod_multi", resourceCulture);
			}
		}
		
		public static string _license_num_unidades_exploracao {
			get {
				return ResourceManager.GetString("_license_num_unidades_exploracao", resourceCulture);
			}
		}
		
		public static string _license_request {
			get {
				return ResourceManager.GetString("_license_request", resourceCulture);
			}
		}
		
		public static string _license_request_message {
			get {
				return ResourceManager.GetString("_license_request_message", resourceCulture);
			}
		}
		
		public static string _license_required {
			get {
				return ResourceManager.GetString("_license_required", resourceCulture);
			}
		}
		
		public static string _lim {
			get {
				return ResourceManager.GetString("_lim", resourceCulture);
			}
		}
		
		public static string _lim_fix {
			get {
				return ResourceManager.GetString("_lim_fix", resourceCulture);
			}
		}
		
		public static string _lim_inf {
			get {
				return ResourceManager.GetString("_lim_inf", resourceCulture);
			}
		}
		
		public static string _lim_inicial {
			get {
				return ResourceManager.GetString("_lim_inicial", resourceCulture);
			}
		}
		
		public static string _lim_sup {
			get {
				return ResourceManager.GetString("_lim_sup", resourceCulture);
			}
		}
		
		public static string _limite {
			get {
				return ResourceManager.GetString("_limite", resourceCulture);
			}
		}
		
		public static string _limpaFormulasDoFicheiro {
			get {
				return ResourceManager.GetString("_limpaFormulasDoFicheiro", resourceCulture);
			}
		}
		
		public static string _linha {
			get {
				return ResourceManager.GetString("_linha", resourceCulture);
			}
		}
		
		public static string _linha_producao {
			get {
				return ResourceManager.GetString("_linha_producao", resourceCulture);
			}
		}
		
		public static string _lista_de_precos {
			get {
				return ResourceManager.GetString("_lista_de_precos", resourceCulture);
			}
		}
		
		public static string _listagem_comparativa {
			get {
				return ResourceManager.GetString("_listagem_comparativa", resourceCulture);
			}
		}
		
		public static string _listagem_de_materias_primas {
			get {
				return ResourceManager.GetString("_listagem_de_materias_primas", resourceCulture);
			}
		}
		
		public static string _listagem_simples {
			get {
				return ResourceManager.GetString("_listagem_simples", resourceCulture);
			}
		}
		
		public static string _listagem_teores {
			get {
				return ResourceManager.GetString("_listagem_teores", resourceCulture);
			}
		}
		
		public static string _listagens {
			get {
				return ResourceManager.GetString("_listagens", resourceCulture);
			}
		}
		
		public static string _listas_de_precos {
			get {
				return ResourceManager.GetString("_listas_de_precos", resourceCulture);
			}
		}
		
		public static string _localidade {
			get {
				return ResourceManager.GetString("_localidade", resourceCulture);
			}
		}
		
		public static string _localizacao {
			get {
				return ResourceManager.GetString("_localizacao", resourceCulture);
			}
		}
		
		public static string _localSensitivity {
			get {
				return ResourceManager.GetString("_localSensitivity", resourceCulture);
			}
		}
		
		public static string _location_already_open {
			get {
				return ResourceManager.GetString("_location_already_open", resourceCulture);
			}
		}
		
		public static string _lote {
			get {
				return ResourceManager.GetString("_lote", resourceCulture);
			}
		}
		
		public static string _lote_de_fabrico {
			get {
				return ResourceManager.GetString("_lote_de_fabrico", resourceCulture);
			}
		}
		
		public static string _lotes {
			get {
				return ResourceManager.GetString("_lotes", resourceCulture);
			}
		}
		
		public static string _m_fresca {
			get {
				return ResourceManager.GetString("_m_fresca", resourceCulture);
			}
		}
		
		public static string _m_seca {
			get {
				return ResourceManager.GetString("_m_seca", resourceCulture);
			}
		}
		
		public static string _maior {
			get {
				return ResourceManager.GetString("_maior", resourceCulture);
			}
		}
		
		public static string _manutencao {
			get {
				return ResourceManager.GetString("_manutencao", resourceCulture);
			}
		}
		
		public static string _marca_comercial {
			get {
				return ResourceManager.GetString("_marca_comercial", resourceCulture);
			}
		}
		
		public static string _marcas_comerciais {
			get {
				return ResourceManager.GetString("_marcas_comerciais", resourceCulture);
			}
		}
		
		public static string _marg_percent {
			get {
				return ResourceManager.GetString("_marg_percent", resourceCulture);
			}
		}
		
		public static string _margem {
			get {
				return ResourceManager.GetString("_margem", resourceCulture);
			}
		}
		
		public static string _mascaras {
			get {
				return ResourceManager.GetString("_mascaras", resourceCulture);
			}
		}
		
		public static string _mat_primas {
			get {
				return ResourceManager.GetString("_mat_primas", resourceCulture);
			}
		}
		
		public static string _materia_prima {
			get {
				return ResourceManager.GetString("_materia_prima", resourceCulture);
			}
		}
		
		public static string _materia_seca {
			get {
				return ResourceManager.GetString("_materia_seca", resourceCulture);
			}
		}
		
		public static string _materias_primas_a_utilizar {
			get {
				return ResourceManager.GetString("_materias_primas_a_utilizar", resourceCulture);
			}
		}
		
		public static string _materias_primas_como_aditivos {
			get {
				return ResourceManager.GetString("_materias_primas_como_aditivos", resourceCulture);
			}
		}
		
		public static string _materias_primas_na_folha_excel {
			get {
				return ResourceManager.GetString("_materias_primas_na_folha_excel", resourceCulture);
			}
		}
		
		public static string _max {
			get {
				return ResourceManager.GetString("_max", resourceCulture);
			}
		}
		
		public static string _max_Feed {
			get {
				return ResourceManager.GetString("_max_Feed", resourceCulture);
			}
		}
		
		public static string _MAX_FORMULAS_compare {
			get {
				return ResourceManager.GetString("_MAX_FORMULAS_compare", resourceCulture);
			}
		}
		
		public static string _max_multiplicar_valor {
			get {
				return ResourceManager.GetString("_max_multiplicar_valor", resourceCulture);
			}
		}
		
		public static string _max_somar_valor {
			get {
				return ResourceManager.GetString("_max_somar_valor", resourceCulture);
			}
		}
		
		public static string _maximo {
			get {
				return ResourceManager.GetString("_maximo", resourceCulture);
			}
		}
		
		public static string _maximos {
			get {
				return ResourceManager.GetString("_maximos", resourceCulture);
			}
		}
		
		public static string _maximos_vai_suspender {
			get {
				return ResourceManager.GetString("_maximos_vai_suspender", resourceCulture);
			}
		}
		
		public static string _menor {
			get {
				return ResourceManager.GetString("_menor", resourceCulture);
			}
		}
		
		public static string _mensal {
			get {
				return ResourceManager.GetString("_mensal", resourceCulture);
			}
		}
		
		public static string _menu_about {
			get {
				return ResourceManager.GetString("_menu_about", resourceCulture);
			}
		}
		
		public static string _mes {
			get {
				return ResourceManager.GetString("_mes", resourceCulture);
			}
		}
		
		public static string _metodo {
			get {
				return ResourceManager.GetString("_metodo", resourceCulture);
			}
		}
		
		public static string _metodo_activo {
			get {
				return ResourceManager.GetString("_metodo_activo", resourceCulture);
			}
		}
		
		public static string _metodos_parametrizados {
			get {
				return ResourceManager.GetString("_metodos_parametrizados", resourceCulture);
			}
		}
		
		public static string _mg {
			get {
				return ResourceManager.GetString("_mg", resourceCulture);
			}
		}
		
		public static string _min {
			get {
				return ResourceManager.GetString("_min", resourceCulture);
			}
		}
		
		public static string _min_Feed {
			get {
				return ResourceManager.GetString("_min_Feed", resourceCulture);
			}
		}
		
		public static string _min_multiplicar_valor {
			get {
				return ResourceManager.GetString("_min_multiplicar_valor", resourceCulture);
			}
		}
		
		public static string _min_somar_valor {
			get {
				return ResourceManager.GetString("_min_somar_valor", resourceCulture);
			}
		}
		
		public static string _minimo {
			get {
				return ResourceManager.GetString("_minimo", resourceCulture);
			}
		}
		
		public static string _mist {
			get {
				return ResourceManager.GetString("_mist", resourceCulture);
			}
		}
		
		public static string _misturadora {
			get {
				return ResourceManager.GetString("_misturadora", resourceCulture);
			}
		}
		
		public static string _mod_sel {
			get {
				return ResourceManager.GetString("_mod_sel", resourceCulture);
			}
		}
		
		public static string _mod_sel_permissoes {
			get {
				return ResourceManager.GetString("_mod_sel_permissoes", resourceCulture);
			}
		}
		
		public static string _mod_selec {
			get {
				return ResourceManager.GetString("_mod_selec", resourceCulture);
			}
		}
		
		public static string _modo_de_emprego {
			get {
				return ResourceManager.GetString("_modo_de_emprego", resourceCulture);
			}
		}
		
		public static string _modo_restrito {
			get {
				return ResourceManager.GetString("_modo_restrito", resourceCulture);
			}
		}
		
		public static string _modos_de_emprego {
			get {
				return ResourceManager.GetString("_modos_de_emprego", resourceCulture);
			}
		}
		
		public static string _moeda_base {
			get {
				return ResourceManager.GetString("_moeda_base", resourceCulture);
			}
		}
		
		public static string _moeda_nao_existente {
			get {
				return ResourceManager.GetString("_moeda_nao_existente", resourceCulture);
			}
		}
		
		public static string _moedas {
			get {
				return ResourceManager.GetString("_moedas", resourceCulture);
			}
		}
		
		public static string _morada {
			get {
				return ResourceManager.GetString("_morada", resourceCulture);
			}
		}
		
		public static string _mostrar_tudo {
			get {
				return ResourceManager.GetString("_mostrar_tudo", resourceCulture);
			}
		}
		
		public static string _mover {
			get {
				return ResourceManager.GetString("_mover", resourceCulture);
			}
		}
		
		public static string _movimento_anterior {
			get {
				return ResourceManager.GetString("_movimento_anterior", resourceCulture);
			}
		}
		
		public static string _movimentoEntrada {
			get {
				return ResourceManager.GetString("_movimentoEntrada", resourceCulture);
			}
		}
		
		public static string _movimentos {
			get {
				return ResourceManager.GetString("_movimentos", resourceCulture);
			}
		}
		
		public static string _movimentos_auto_nao_modif {
			get {
				return ResourceManager.GetString("_movimentos_auto_nao_modif", resourceCulture);
			}
		}
		
		public static string _movimentos_de_materias_primas {
			get {
				return ResourceManager.GetString("_movimentos_de_materias_primas", resourceCulture);
			}
		}
		
		public static string _movimentos_de_producao {
			get {
				return ResourceManager.GetString("_movimentos_de_producao", resourceCulture);
			}
		}
		
		public static string _movimentoSaida {
			get {
				return ResourceManager.GetString("_movimentoSaida", resourceCulture);
			}
		}
		
		public static string _mp {
			get {
				return ResourceManager.GetString("_mp", resourceCulture);
			}
		}
		
		public static string _mp_comp {
			get {
				return ResourceManager.GetString("_mp_comp", resourceCulture);
			}
		}
		
		public static string _mp_composta {
			get {
				return ResourceManager.GetString("_mp_composta", resourceCulture);
			}
		}
		
		public static string _mp_copiada {
			get {
				return ResourceManager.GetString("_mp_copiada", resourceCulture);
			}
		}
		
		public static string _mp_criada_em {
			get {
				return ResourceManager.GetString("_mp_criada_em", resourceCulture);
			}
		}
		
		public static string _mp_de_maior_incorporacao {
			get {
				return ResourceManager.GetString("_mp_de_maior_incorporacao", resourceCulture);
			}
		}
		
		public static string _mp_eliminada {
			get {
				return ResourceManager.GetString("_mp_eliminada", resourceCulture);
			}
		}
		
		public static string _mp_importada_em {
			get {
				return ResourceManager.GetString("_mp_importada_em", resourceCulture);
			}
		}
		
		public static string _mp_pre_selecionada {
			get {
				return ResourceManager.GetString("_mp_pre_selecionada", resourceCulture);
			}
		}
		
		public static string _mp_sem_preco {
			get {
				return ResourceManager.GetString("_mp_sem_preco", resourceCulture);
			}
		}
		
		public static string _mp_subst {
			get {
				return ResourceManager.GetString("_mp_subst", resourceCulture);
			}
		}
		
		public static string _mps {
			get {
				return ResourceManager.GetString("_mps", resourceCulture);
			}
		}
		
		public static string _mps_excluidas {
			get {
				return ResourceManager.GetString("_mps_excluidas", resourceCulture);
			}
		}
		
		public static string _mps_existentes {
			get {
				return ResourceManager.GetString("_mps_existentes", resourceCulture);
			}
		}
		
		public static string _mps_recusadas {
			get {
				return ResourceManager.GetString("_mps_recusadas", resourceCulture);
			}
		}
		
		public static string _mpsIncluidas {
			get {
				return ResourceManager.GetString("_mpsIncluidas", resourceCulture);
			}
		}
		
		public static string _msg_rodape {
			get {
				return ResourceManager.GetString("_msg_rodape", resourceCulture);
			}
		}
		
		public static string _mudanca_de_concentracao {
			get {
				return ResourceManager.GetString("_mudanca_de_concentracao", resourceCulture);
			}
		}
		
		public static string _mudanca_de_data {
			get {
				return ResourceManager.GetString("_mudanca_de_data", resourceCulture);
			}
		}
		
		public static string _mudanca_lote {
			get {
				return ResourceManager.GetString("_mudanca_lote", resourceCulture);
			}
		}
		
		public static string _mudanca_lote_un_prod {
			get {
				return ResourceManager.GetString("_mudanca_lote_un_prod", resourceCulture);
			}
		}
		
		public static string _multi_formulacao {
			get {
				return ResourceManager.GetString("_multi_formulacao", resourceCulture);
			}
		}
		
		public static string _multi_info_texto {
			get {
				return ResourceManager.GetString("_multi_info_texto", resourceCulture);
			}
		}
		
		public static string _multiply {
			get {
				return ResourceManager.GetString("_multiply", resourceCulture);
			}
		}
		
		public static string _n_a {
			get {
				return ResourceManager.GetString("_n_a", resourceCulture);
			}
		}
		
		public static string _n_opt {
			get {
				return ResourceManager.GetString("_n_opt", resourceCulture);
			}
		}
		
		public static string _na_folha_excel_verifique_a_celula {
			get {
				return ResourceManager.GetString("_na_folha_excel_verifique_a_celula", resourceCulture);
			}
		}
		
		public static string _nao_admissivel {
			get {
				return ResourceManager.GetString("_nao_admissivel", resourceCulture);
			}
		}
		
		public static string _nao_definida {
			get {
				return ResourceManager.GetString("_nao_definida", resourceCulture);
			}
		}
		
		public static string _nao_definido {
			get {
				return ResourceManager.GetString("_nao_definido", resourceCulture);
			}
		}
		
		public static string _nao_disponivel {
			get {
				return ResourceManager.GetString("_nao_disponivel", resourceCulture);
			}
		}
		
		public static string _nao_existe_problema {
			get {
				return ResourceManager.GetString("_nao_existe_problema", resourceCulture);
			}
		}
		
		public static string _nao_existem_formulas_de_fabrico_activas_nesta_un_exploracao {
			get {
				return ResourceManager.GetString("_nao_existem_formulas_de_fabrico_activas_nesta_un_exploracao", resourceCulture);
			}
		}
		
		public static string _nao_existem_problemas_com_a_mp_activa {
			get {
				return ResourceManager.GetString("_nao_existem_problemas_com_a_mp_activa", resourceCulture);
			}
		}
		
		public static string _nao_existentes {
			get {
				return ResourceManager.GetString("_nao_existentes", resourceCulture);
			}
		}
		
		public static string _nao_pode_gerar_formula {
			get {
				return ResourceManager.GetString("_nao_pode_gerar_formula", resourceCulture);
			}
		}
		
		public static string _nao_pode_selecionar_mais_tabelas {
			get {
				return ResourceManager.GetString("_nao_pode_selecionar_mais_tabelas", resourceCulture);
			}
		}
		
		public static string _nao_processavel_formula_inexistente {
			get {
				return ResourceManager.GetString("_nao_processavel_formula_inexistente", resourceCulture);
			}
		}
		
		public static string _nao_processavel_orig_nd {
			get {
				return ResourceManager.GetString("_nao_processavel_orig_nd", resourceCulture);
			}
		}
		
		public static string _nao_tem_conferencias_exigidas {
			get {
				return ResourceManager.GetString("_nao_tem_conferencias_exigidas", resourceCulture);
			}
		}
		
		public static string _nao_tem_permissao_para_aceder_a_este_atalho {
			get {
				return ResourceManager.GetString("_nao_tem_permissao_para_aceder_a_este_atalho", resourceCulture);
			}
		}
		
		public static string _nao_voltar_a_perguntar {
			get {
				return ResourceManager.GetString("_nao_voltar_a_perguntar", resourceCulture);
			}
		}
		
		public static string _nec {
			get {
				return ResourceManager.GetString("_nec", resourceCulture);
			}
		}
		
		public static string _nec_cria {
			get {
				return ResourceManager.GetString("_nec_cria", resourceCulture);
			}
		}
		
		public static string _necessario_selecionar_lista_precos {
			get {
				return ResourceManager.GetString("_necessario_selecionar_lista_precos", resourceCulture);
			}
		}
		
		public static string _necessario_selecionar_problema {
			get {
				return ResourceManager.GetString("_necessario_selecionar_problema", resourceCulture);
			}
		}
		
		public static string _necessario_selecionar_problema_com_prev_e_tab_precos {
			get {
				return ResourceManager.GetString("_necessario_selecionar_problema_com_prev_e_tab_precos", resourceCulture);
			}
		}
		
		public static string _necessidades_alimentares {
			get {
				return ResourceManager.GetString("_necessidades_alimentares", resourceCulture);
			}
		}
		
		public static string _new_code {
			get {
				return ResourceManager.GetString("_new_code", resourceCulture);
			}
		}
		
		public static string _new_code_for {
			get {
				return ResourceManager.GetString("_new_code_for", resourceCulture);
			}
		}
		
		public static string _new_from_backup {
			get {
				return ResourceManager.GetString("_new_from_backup", resourceCulture);
			}
		}
		
		public static string _new_from_template {
			get {
				return ResourceManager.GetString("_new_from_template", resourceCulture);
			}
		}
		
		public static string _new_version {
			get {
				return ResourceManager.GetString("_new_version", resourceCulture);
			}
		}
		
		public static string _new_version_available {
			get {
				return ResourceManager.GetString("_new_version_available", resourceCulture);
			}
		}
		
		public static string _newFileGenerated {
			get {
				return ResourceManager.GetString("_newFileGenerated", resourceCulture);
			}
		}
		
		public static string _nivel {
			get {
				return ResourceManager.GetString("_nivel", resourceCulture);
			}
		}
		
		public static string _torroria_na_web {
			get {
				return ResourceManager.GetString("_torroria_na_web", resourceCulture);
			}
		}
		
		public static string _nome {
			get {
				return ResourceManager.GetString("_nome", resourceCulture);
			}
		}
		
		public static string _nome_dos_ficheiros {
			get {
				return ResourceManager.GetString("_nome_dos_ficheiros", resourceCulture);
			}
		}
		
		public static string _nova_definicao {
			get {
				return ResourceManager.GetString("_nova_definicao", resourceCulture);
			}
		}
		
		public static string _nova_password {
			get {
				return ResourceManager.GetString("_nova_password", resourceCulture);
			}
		}
		
		public static string _nova_tabela {
			get {
				return ResourceManager.GetString("_nova_tabela", resourceCulture);
			}
		}
		
		public static string _nova_unidade {
			get {
				return ResourceManager.GetString("_nova_unidade", resourceCulture);
			}
		}
		
		public static string _novo {
			get {
				return ResourceManager.GetString("_novo", resourceCulture);
			}
		}
		
		public static string _novo_nr_sessao {
			get {
				return ResourceManager.GetString("_novo_nr_sessao", resourceCulture);
			}
		}
		
		public static string _novo_problema {
			get {
				return ResourceManager.GetString("_novo_problema", resourceCulture);
			}
		}
		
		public static string _novoLote {
			get {
				return ResourceManager.GetString("_novoLote", resourceCulture);
			}
		}
		
		public static string _now {
			get {
				return ResourceManager.GetString("_now", resourceCulture);
			}
		}
		
		public static string _nrc {
			get {
				return ResourceManager.GetString("_nrc", resourceCulture);
			}
		}
		
		public static string _numerador {
			get {
				return ResourceManager.GetString("_numerador", resourceCulture);
			}
		}
		
		public static string _numero_inteiro {
			get {
				return ResourceManager.GetString("_numero_inteiro", resourceCulture);
			}
		}
		
		public static string _nunca {
			get {
				return ResourceManager.GetString("_nunca", resourceCulture);
			}
		}
		
		public static string _nutr {
			get {
				return ResourceManager.GetString("_nutr", resourceCulture);
			}
		}
		
		public static string _nutriente {
			get {
				return ResourceManager.GetString("_nutriente", resourceCulture);
			}
		}
		
		public static string _nutrientes {
			get {
				return ResourceManager.GetString("_nutrientes", resourceCulture);
			}
		}
		
		public static string _obs {
			get {
				return ResourceManager.GetString("_obs", resourceCulture);
			}
		}
		
		public static string _observacoes {
			get {
				return ResourceManager.GetString("_observacoes", resourceCulture);
			}
		}
		
		public static string _oferecida_em {
			get {
				return ResourceManager.GetString("_oferecida_em", resourceCulture);
			}
		}
		
		public static string _ofertas {
			get {
				return ResourceManager.GetString("_ofertas", resourceCulture);
			}
		}
		
		public static string _ogm {
			get {
				return ResourceManager.GetString("_ogm", resourceCulture);
			}
		}
		
		public static string _only_mapped {
			get {
				return ResourceManager.GetString("_only_mapped", resourceCulture);
			}
		}
		
		public static string _only_mapped_tooltip {
			get {
				return ResourceManager.GetString("_only_mapped_tooltip", resourceCulture);
			}
		}
		
		public static string _opcoes {
			get {
				return ResourceManager.GetString("_opcoes", resourceCulture);
			}
		}
		
		public static string _operacao {
			get {
				return ResourceManager.GetString("_operacao", resourceCulture);
			}
		}
		
		public static string _operacao_rapida {
			get {
				return ResourceManager.GetString("_operacao_rapida", resourceCulture);
			}
		}
		
		public static string _operacoes {
			get {
				return ResourceManager.GetString("_operacoes", resourceCulture);
			}
		}
		
		public static string _operacoes_lim {
			get {
				return ResourceManager.GetString("_operacoes_lim", resourceCulture);
			}
		}
		
		public static string _operador {
			get {
				return ResourceManager.GetString("_operador", resourceCulture);
			}
		}
		
		public static string _optima {
			get {
				return ResourceManager.GetString("_optima", resourceCulture);
			}
		}
		
		public static string _ord_mps_celula_codigo {
			get {
				return ResourceManager.GetString("_ord_mps_celula_codigo", resourceCulture);
			}
		}
		
		public static string _ord_mps_celula_quantidade {
			get {
				return ResourceManager.GetString("_ord_mps_celula_quantidade", resourceCulture);
			}
		}
		
		public static string _ord_mps_so_quantidade {
			get {
				return ResourceManager.GetString("_ord_mps_so_quantidade", resourceCulture);
			}
		}
		
		public static string _ordem_reconstrucao_ficheiro_formulas {
			get {
				return ResourceManager.GetString("_ordem_reconstrucao_ficheiro_formulas", resourceCulture);
			}
		}
		
		public static string _origem {
			get {
				return ResourceManager.GetString("_origem", resourceCulture);
			}
		}
		
		public static string _otimizacao {
			get {
				return ResourceManager.GetString("_otimizacao", resourceCulture);
			}
		}
		
		public static string _out_of_range {
			get {
				return ResourceManager.GetString("_out_of_range", resourceCulture);
			}
		}
		
		public static string _outras_informacoes {
			get {
				return ResourceManager.GetString("_outras_informacoes", resourceCulture);
			}
		}
		
		public static string _p_descr {
			get {
				return ResourceManager.GetString("_p_descr", resourceCulture);
			}
		}
		
		public static string _p_m_c {
			get {
				return ResourceManager.GetString("_p_m_c", resourceCulture);
			}
		}
		
		public static string _p_mist {
			get {
				return ResourceManager.GetString("_p_mist", resourceCulture);
			}
		}
		
		public static string _para {
			get {
				return ResourceManager.GetString("_para", resourceCulture);
			}
		}
		
		public static string _parametrizacao {
			get {
				return ResourceManager.GetString("_parametrizacao", resourceCulture);
			}
		}
		
		public static string _parametrizacao_das_mps {
			get {
				return ResourceManager.GetString("_parametrizacao_das_mps", resourceCulture);
			}
		}
		
		public static string _parametrizacao_dos_incrementos_de_leite {
			get {
				return ResourceManager.GetString("_parametrizacao_dos_incrementos_de_leite", resourceCulture);
			}
		}
		
		public static string _parametrizacao_max {
			get {
				return ResourceManager.GetString("_parametrizacao_max", resourceCulture);
			}
		}
		
		public static string _parametrizacao_min {
			get {
				return ResourceManager.GetString("_parametrizacao_min", resourceCulture);
			}
		}
		
		public static string _parametrizacao_nutricional {
			get {
				return ResourceManager.GetString("_parametrizacao_nutricional", resourceCulture);
			}
		}
		
		public static string _parametrizacao_preco {
			get {
				return ResourceManager.GetString("_parametrizacao_preco", resourceCulture);
			}
		}
		
		public static string _parametrizacao_relac {
			get {
				return ResourceManager.GetString("_parametrizacao_relac", resourceCulture);
			}
		}
		
		public static string _parametros {
			get {
				return ResourceManager.GetString("_parametros", resourceCulture);
			}
		}
		
		public static string _parametros_diversos {
			get {
				return ResourceManager.GetString("_parametros_diversos", resourceCulture);
			}
		}
		
		public static string _partialConsumptions {
			get {
				return ResourceManager.GetString("_partialConsumptions", resourceCulture);
			}
		}
		
		public static string _pass {
			get {
				return ResourceManager.GetString("_pass", resourceCulture);
			}
		}
		
		public static string _password {
			get {
				return ResourceManager.GetString("_password", resourceCulture);
			}
		}
		
		public static string _perfil_actual {
			get {
				return ResourceManager.GetString("_perfil_actual", resourceCulture);
			}
		}
		
		public static string _perfis {
			get {
				return ResourceManager.GetString("_perfis", resourceCulture);
			}
		}
		
		public static string _peso_liquido {
			get {
				return ResourceManager.GetString("_peso_liquido", resourceCulture);
			}
		}
		
		public static string _pesos {
			get {
				return ResourceManager.GetString("_pesos", resourceCulture);
			}
		}
		
		public static string _plural {
			get {
				return ResourceManager.GetString("_plural", resourceCulture);
			}
		}
		
		public static string _posicoes_na_folha_de_calculo {
			get {
				return ResourceManager.GetString("_posicoes_na_folha_de_calculo", resourceCulture);
			}
		}
		
		public static string _positive_cst {
			get {
				return ResourceManager.GetString("_positive_cst", resourceCulture);
			}
		}
		
		public static string _positive_inf {
			get {
				return ResourceManager.GetString("_positive_inf", resourceCulture);
			}
		}
		
		public static string _potencia_10 {
			get {
				return ResourceManager.GetString("_potencia_10", resourceCulture);
			}
		}
		
		public static string _pr_medios {
			get {
				return ResourceManager.GetString("_pr_medios", resourceCulture);
			}
		}
		
		public static string _precisao {
			get {
				return ResourceManager.GetString("_precisao", resourceCulture);
			}
		}
		
		public static string _preco {
			get {
				return ResourceManager.GetString("_preco", resourceCulture);
			}
		}
		
		public static string _precos {
			get {
				return ResourceManager.GetString("_precos", resourceCulture);
			}
		}
		
		public static string _precos_standard {
			get {
				return ResourceManager.GetString("_precos_standard", resourceCulture);
			}
		}
		
		public static string _pretende_que_as_quantidades_incorporadas {
			get {
				return ResourceManager.GetString("_pretende_que_as_quantidades_incorporadas", resourceCulture);
			}
		}
		
		public static string _prev_fb {
			get {
				return ResourceManager.GetString("_prev_fb", resourceCulture);
			}
		}
		
		public static string _pricesManagement {
			get {
				return ResourceManager.GetString("_pricesManagement", resourceCulture);
			}
		}
		
		public static string _prim_mult {
			get {
				return ResourceManager.GetString("_prim_mult", resourceCulture);
			}
		}
		
		public static string _print_4_etqs_increm_p_baixo {
			get {
				return ResourceManager.GetString("_print_4_etqs_increm_p_baixo", resourceCulture);
			}
		}
		
		public static string _print_4_etqs_increm_p_direita {
			get {
				return ResourceManager.GetString("_print_4_etqs_increm_p_direita", resourceCulture);
			}
		}
		
		public static string _print_so_otimas {
			get {
				return ResourceManager.GetString("_print_so_otimas", resourceCulture);
			}
		}
		
		public static string _prioridade {
			get {
				return ResourceManager.GetString("_prioridade", resourceCulture);
			}
		}
		
		public static string _prob {
			get {
				return ResourceManager.GetString("_prob", resourceCulture);
			}
		}
		
		public static string _prob_origem {
			get {
				return ResourceManager.GetString("_prob_origem", resourceCulture);
			}
		}
		
		public static string _problema {
			get {
				return ResourceManager.GetString("_problema", resourceCulture);
			}
		}
		
		public static string _problemas {
			get {
				return ResourceManager.GetString("_problemas", resourceCulture);
			}
		}
		
		public static string _problemas_selecionados {
			get {
				return ResourceManager.GetString("_problemas_selecionados", resourceCulture);
			}
		}
		
		public static string _problemas_selecionados_devem_ter_previsao {
			get {
				return ResourceManager.GetString("_problemas_selecionados_devem_ter_previsao", resourceCulture);
			}
		}
		
		public static string _process_mps_compostas {
			get {
				return ResourceManager.GetString("_process_mps_compostas", resourceCulture);
			}
		}
		
		public static string _process_teores_nutr {
			get {
				return ResourceManager.GetString("_process_teores_nutr", resourceCulture);
			}
		}
		
		public static string _prod_leite {
			get {
				return ResourceManager.GetString("_prod_leite", resourceCulture);
			}
		}
		
		public static string _producao {
			get {
				return ResourceManager.GetString("_producao", resourceCulture);
			}
		}
		
		public static string _pv {
			get {
				return ResourceManager.GetString("_pv", resourceCulture);
			}
		}
		
		public static string _pv_cria {
			get {
				return ResourceManager.GetString("_pv_cria", resourceCulture);
			}
		}
		
		public static string _pvp {
			get {
				return ResourceManager.GetString("_pvp", resourceCulture);
			}
		}
		
		public static string _qt {
			get {
				return ResourceManager.GetString("_qt", resourceCulture);
			}
		}
		
		public static string _qt_entrada {
			get {
				return ResourceManager.GetString("_qt_entrada", resourceCulture);
			}
		}
		
		public static string _qt_misturas {
			get {
				return ResourceManager.GetString("_qt_misturas", resourceCulture);
			}
		}
		
		public static string _qt_prop {
			get {
				return ResourceManager.GetString("_qt_prop", resourceCulture);
			}
		}
		
		public static string _qt_saida {
			get {
				return ResourceManager.GetString("_qt_saida", resourceCulture);
			}
		}
		
		public static string _qt_total {
			get {
				return ResourceManager.GetString("_qt_total", resourceCulture);
			}
		}
		
		public static string _qtpercent {
			get {
				return ResourceManager.GetString("_qtpercent", resourceCulture);
			}
		}
		
		public static string _qttotal {
			get {
				return ResourceManager.GetString("_qttotal", resourceCulture);
			}
		}
		
		public static string _quant {
			get {
				return ResourceManager.GetString("_quant", resourceCulture);
			}
		}
		
		public static string _quantidade {
			get {
				return ResourceManager.GetString("_quantidade", resourceCulture);
			}
		}
		
		public static string _question_save {
			get {
				return ResourceManager.GetString("_question_save", resourceCulture);
			}
		}
		
		public static string _racao {
			get {
				return ResourceManager.GetString("_racao", resourceCulture);
			}
		}
		
		public static string _radical {
			get {
				return ResourceManager.GetString("_radical", resourceCulture);
			}
		}
		
		public static string _rawMaterial {
			get {
				return ResourceManager.GetString("_rawMaterial", resourceCulture);
			}
		}
		
		public static string _recalcula_os_valores_nutricionais_question {
			get {
				return ResourceManager.GetString("_recalcula_os_valores_nutricionais_question", resourceCulture);
			}
		}
		
		public static string _reconstrucao_de_ficheiros {
			get {
				return ResourceManager.GetString("_reconstrucao_de_ficheiros", resourceCulture);
			}
		}
		
		public static string _references_prevent_deletion {
			get {
				return ResourceManager.GetString("_references_prevent_deletion", resourceCulture);
			}
		}
		
		public static string _referencias {
			get {
				return ResourceManager.GetString("_referencias", resourceCulture);
			}
		}
		
		public static string _registo {
			get {
				return ResourceManager.GetString("_registo", resourceCulture);
			}
		}
		
		public static string _relacoes {
			get {
				return ResourceManager.GetString("_relacoes", resourceCulture);
			}
		}
		
		public static string _relacoes_nutrientes {
			get {
				return ResourceManager.GetString("_relacoes_nutrientes", resourceCulture);
			}
		}
		
		public static string _relatorio_de_otimizacao {
			get {
				return ResourceManager.GetString("_relatorio_de_otimizacao", resourceCulture);
			}
		}
		
		public static string _relatorio_de_problema {
			get {
				return ResourceManager.GetString("_relatorio_de_problema", resourceCulture);
			}
		}
		
		public static string _relatorio_de_producao {
			get {
				return ResourceManager.GetString("_relatorio_de_producao", resourceCulture);
			}
		}
		
		public static string _replace {
			get {
				return ResourceManager.GetString("_replace", resourceCulture);
			}
		}
		
		public static string _reproduzir_na_sessao_atual {
			get {
				return ResourceManager.GetString("_reproduzir_na_sessao_atual", resourceCulture);
			}
		}
		
		public static string _restaurar {
			get {
				return ResourceManager.GetString("_restaurar", resourceCulture);
			}
		}
		
		public static string _restricao {
			get {
				return ResourceManager.GetString("_restricao", resourceCulture);
			}
		}
		
		public static string _restricoes {
			get {
				return ResourceManager.GetString("_restricoes", resourceCulture);
			}
		}
		
		public static string _result {
			get {
				return ResourceManager.GetString("_result", resourceCulture);
			}
		}
		
		public static string _resultado_pode_estar_incorreto {
			get {
				return ResourceManager.GetString("_resultado_pode_estar_incorreto", resourceCulture);
			}
		}
		
		public static string _retirar_mp {
			get {
				return ResourceManager.GetString("_retirar_mp", resourceCulture);
			}
		}
		
		public static string _rotina {
			get {
				return ResourceManager.GetString("_rotina", resourceCulture);
			}
		}
		
		public static string _s_suav {
			get {
				return ResourceManager.GetString("_s_suav", resourceCulture);
			}
		}
		
		public static string _saida_da_loc {
			get {
				return ResourceManager.GetString("_saida_da_loc", resourceCulture);
			}
		}
		
		public static string _saida_do_torroria {
			get {
				return ResourceManager.GetString("_saida_do_torroria", resourceCulture);
			}
		}
		
		public static string _saidas {
			get {
				return ResourceManager.GetString("_saidas", resourceCulture);
			}
		}
		
		public static string _saldo {
			get {
				return ResourceManager.GetString("_saldo", resourceCulture);
			}
		}
		
		public static string _saveChangesQuestion {
			get {
				return ResourceManager.GetString("_saveChangesQuestion", resourceCulture);
			}
		}
		
		public static string _search {
			get {
				return ResourceManager.GetString("_search", resourceCulture);
			}
		}
		
		public static string _search_serie_n {
			get {
				return ResourceManager.GetString("_search_serie_n", resourceCulture);
			}
		}
		
		public static string _search_series_to {
			get {
				return ResourceManager.GetString("_search_series_to", resourceCulture);
			}
		}
		
		public static string _sejam_modificadas_proporcionalmente_question {
			get {
				return ResourceManager.GetString("_sejam_modificadas_proporcionalmente_question", resourceCulture);
			}
		}
		
		public static string _sel {
			get {
				return ResourceManager.GetString("_sel", resourceCulture);
			}
		}
		
		public static string _sel_formuladas {
			get {
				return ResourceManager.GetString("_sel_formuladas", resourceCulture);
			}
		}
		
		public static string _selecao_de_materias_primas {
			get {
				return ResourceManager.GetString("_selecao_de_materias_primas", resourceCulture);
			}
		}
		
		public static string _selecao_manual {
			get {
				return ResourceManager.GetString("_selecao_manual", resourceCulture);
			}
		}
		
		public static string _selecionadas_formulas_da_sessao_atual {
			get {
				return ResourceManager.GetString("_selecionadas_formulas_da_sessao_atual", resourceCulture);
			}
		}
		
		public static string _selecionados {
			get {
				return ResourceManager.GetString("_selecionados", resourceCulture);
			}
		}
		
		public static string _selecionar {
			get {
				return ResourceManager.GetString("_selecionar", resourceCulture);
			}
		}
		
		public static string _select_destination_folder {
			get {
				return ResourceManager.GetString("_select_destination_folder", resourceCulture);
			}
		}
		
		public static string _select_new_folder {
			get {
				return ResourceManager.GetString("_select_new_folder", resourceCulture);
			}
		}
		
		public static string _select_with_mask {
			get {
				return ResourceManager.GetString("_select_with_mask", resourceCulture);
			}
		}
		
		public static string _sem_conexao {
			get {
				return ResourceManager.GetString("_sem_conexao", resourceCulture);
			}
		}
		
		public static string _semanal {
			get {
				return ResourceManager.GetString("_semanal", resourceCulture);
			}
		}
		
		public static string _sempre {
			get {
				return ResourceManager.GetString("_sempre", resourceCulture);
			}
		}
		
		public static string _sendAsEmail {
			get {
				return ResourceManager.GetString("_sendAsEmail", resourceCulture);
			}
		}
		
		public static string _sensibilidade {
			get {
				return ResourceManager.GetString("_sensibilidade", resourceCulture);
			}
		}
		
		public static string _separacao_por_celulas {
			get {
				return ResourceManager.GetString("_separacao_por_celulas", resourceCulture);
			}
		}
		
		public static string _sera_tambem_criado_um_ficheiro_de_movimentos_de_abertura {
			get {
				return ResourceManager.GetString("_sera_tambem_criado_um_ficheiro_de_movimentos_de_abertura", resourceCulture);
			}
		}
		
		public static string _sessao {
			get {
				return ResourceManager.GetString("_sessao", resourceCulture);
			}
		}
		
		public static string _sessao_activa {
			get {
				return ResourceManager.GetString("_sessao_activa", resourceCulture);
			}
		}
		
		public static string _sessao_anterior {
			get {
				return ResourceManager.GetString("_sessao_anterior", resourceCulture);
			}
		}
		
		public static string _sessao_versao {
			get {
				return ResourceManager.GetString("_sessao_versao", resourceCulture);
			}
		}
		
		public static string _sessoes_ate {
			get {
				return ResourceManager.GetString("_sessoes_ate", resourceCulture);
			}
		}
		
		public static string _short_number {
			get {
				return ResourceManager.GetString("_short_number", resourceCulture);
			}
		}
		
		public static string _simples {
			get {
				return ResourceManager.GetString("_simples", resourceCulture);
			}
		}
		
		public static string _singular {
			get {
				return ResourceManager.GetString("_singular", resourceCulture);
			}
		}
		
		public static string _sintese_de_resultados {
			get {
				return ResourceManager.GetString("_sintese_de_resultados", resourceCulture);
			}
		}
		
		public static string _situacao {
			get {
				return ResourceManager.GetString("_situacao", resourceCulture);
			}
		}
		
		public static string _sl {
			get {
				return ResourceManager.GetString("_sl", resourceCulture);
			}
		}
		
		public static string _solpercent {
			get {
				return ResourceManager.GetString("_solpercent", resourceCulture);
			}
		}
		
		public static string _solucao {
			get {
				return ResourceManager.GetString("_solucao", resourceCulture);
			}
		}
		
		public static string _solucao_abv {
			get {
				return ResourceManager.GetString("_solucao_abv", resourceCulture);
			}
		}
		
		public static string _solutions {
			get {
				return ResourceManager.GetString("_solutions", resourceCulture);
			}
		}
		
		public static string _somar_lim_troca {
			get {
				return ResourceManager.GetString("_somar_lim_troca", resourceCulture);
			}
		}
		
		public static string _status {
			get {
				return ResourceManager.GetString("_status", resourceCulture);
			}
		}
		
		public static string _stock_maximo {
			get {
				return ResourceManager.GetString("_stock_maximo", resourceCulture);
			}
		}
		
		public static string _stock_minimo {
			get {
				return ResourceManager.GetString("_stock_minimo", resourceCulture);
			}
		}
		
		public static string _stock_missing_mp {
			get {
				return ResourceManager.GetString("_stock_missing_mp", resourceCulture);
			}
		}
		
		public static string _stocks_fabrico {
			get {
				return ResourceManager.GetString("_stocks_fabrico", resourceCulture);
			}
		}
		
		public static string _suavizacao {
			get {
				return ResourceManager.GetString("_suavizacao", resourceCulture);
			}
		}
		
		public static string _sub_titulos {
			get {
				return ResourceManager.GetString("_sub_titulos", resourceCulture);
			}
		}
		
		public static string _substancias {
			get {
				return ResourceManager.GetString("_substancias", resourceCulture);
			}
		}
		
		public static string _tabela {
			get {
				return ResourceManager.GetString("_tabela", resourceCulture);
			}
		}
		
		public static string _tabela_de_especies {
			get {
				return ResourceManager.GetString("_tabela_de_especies", resourceCulture);
			}
		}
		
		public static string _tabela_de_familias_de_materias_primas {
			get {
				return ResourceManager.GetString("_tabela_de_familias_de_materias_primas", resourceCulture);
			}
		}
		
		public static string _tabela_de_grupos_alimentares {
			get {
				return ResourceManager.GetString("_tabela_de_grupos_alimentares", resourceCulture);
			}
		}
		
		public static string _tabela_de_grupos_de_afinidade {
			get {
				return ResourceManager.GetString("_tabela_de_grupos_de_afinidade", resourceCulture);
			}
		}
		
		public static string _tabela_de_nutrientes {
			get {
				return ResourceManager.GetString("_tabela_de_nutrientes", resourceCulture);
			}
		}
		
		public static string _tabela_de_passwords {
			get {
				return ResourceManager.GetString("_tabela_de_passwords", resourceCulture);
			}
		}
		
		public static string _tabela_de_unidades {
			get {
				return ResourceManager.GetString("_tabela_de_unidades", resourceCulture);
			}
		}
		
		public static string _tabela_de_unidades_de_producao {
			get {
				return ResourceManager.GetString("_tabela_de_unidades_de_producao", resourceCulture);
			}
		}
		
		public static string _tabelas {
			get {
				return ResourceManager.GetString("_tabelas", resourceCulture);
			}
		}
		
		public static string _tabelas_de_traducao {
			get {
				return ResourceManager.GetString("_tabelas_de_traducao", resourceCulture);
			}
		}
		
		public static string _tarefa {
			get {
				return ResourceManager.GetString("_tarefa", resourceCulture);
			}
		}
		
		public static string _tb_percent {
			get {
				return ResourceManager.GetString("_tb_percent", resourceCulture);
			}
		}
		
		public static string _tempo_producao {
			get {
				return ResourceManager.GetString("_tempo_producao", resourceCulture);
			}
		}
		
		public static string _teor {
			get {
				return ResourceManager.GetString("_teor", resourceCulture);
			}
		}
		
		public static string _teores {
			get {
				return ResourceManager.GetString("_teores", resourceCulture);
			}
		}
		
		public static string _teores_nutricionais {
			get {
				return ResourceManager.GetString("_teores_nutricionais", resourceCulture);
			}
		}
		
		public static string _texto_pesquisa {
			get {
				return ResourceManager.GetString("_texto_pesquisa", resourceCulture);
			}
		}
		
		public static string _till {
			get {
				return ResourceManager.GetString("_till", resourceCulture);
			}
		}
		
		public static string _tillResult {
			get {
				return ResourceManager.GetString("_tillResult", resourceCulture);
			}
		}
		
		public static string _tipificacao {
			get {
				return ResourceManager.GetString("_tipificacao", resourceCulture);
			}
		}
		
		public static string _tipo {
			get {
				return ResourceManager.GetString("_tipo", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_1 {
			get {
				return ResourceManager.GetString("_tipo_alimento_1", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_2 {
			get {
				return ResourceManager.GetString("_tipo_alimento_2", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_3 {
			get {
				return ResourceManager.GetString("_tipo_alimento_3", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_4 {
			get {
				return ResourceManager.GetString("_tipo_alimento_4", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_5 {
			get {
				return ResourceManager.GetString("_tipo_alimento_5", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_6 {
			get {
				return ResourceManager.GetString("_tipo_alimento_6", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_7 {
			get {
				return ResourceManager.GetString("_tipo_alimento_7", resourceCulture);
			}
		}
		
		public static string _tipo_alimento_8 {
			get {
				return ResourceManager.GetString("_tipo_alimento_8", resourceCulture);
			}
		}
		
		public static string _tipo_de_alimento {
			get {
				return ResourceManager.GetString("_tipo_de_alimento", resourceCulture);
			}
		}
		
		public static string _tipo_de_animal {
			get {
				return ResourceManager.GetString("_tipo_de_animal", resourceCulture);
			}
		}
		
		public static string _tipo_exportacao_nao_definido {
			get {
				return ResourceManager.GetString("_tipo_exportacao_nao_definido", resourceCulture);
			}
		}
		
		public static string _tipos_de_animal {
			get {
				return ResourceManager.GetString("_tipos_de_animal", resourceCulture);
			}
		}
		
		public static string _titulos {
			get {
				return ResourceManager.GetString("_titulos", resourceCulture);
			}
		}
		
		public static string _titulos_das_tabelas {
			get {
				return ResourceManager.GetString("_titulos_das_tabelas", resourceCulture);
			}
		}
		
		public static string _todas_as_mp {
			get {
				return ResourceManager.GetString("_todas_as_mp", resourceCulture);
			}
		}
		
		public static string _ton {
			get {
				return ResourceManager.GetString("_ton", resourceCulture);
			}
		}
		
		public static string _toneladas {
			get {
				return ResourceManager.GetString("_toneladas", resourceCulture);
			}
		}
		
		public static string _tooltip_print_exclude {
			get {
				return ResourceManager.GetString("_tooltip_print_exclude", resourceCulture);
			}
		}
		
		public static string _totais {
			get {
				return ResourceManager.GetString("_totais", resourceCulture);
			}
		}
		
		public static string _totais_gerais {
			get {
				return ResourceManager.GetString("_totais_gerais", resourceCulture);
			}
		}
		
		public static string _totais_no_periodo {
			get {
				return ResourceManager.GetString("_totais_no_periodo", resourceCulture);
			}
		}
		
		public static string _total {
			get {
				return ResourceManager.GetString("_total", resourceCulture);
			}
		}
		
		public static string _total_da_celula {
			get {
				return ResourceManager.GetString("_total_da_celula", resourceCulture);
			}
		}
		
		public static string _tp_percent {
			get {
				return ResourceManager.GetString("_tp_percent", resourceCulture);
			}
		}
		
		public static string _transferencia_de_dados {
			get {
				return ResourceManager.GetString("_transferencia_de_dados", resourceCulture);
			}
		}
		
		public static string _transferir_para {
			get {
				return ResourceManager.GetString("_transferir_para", resourceCulture);
			}
		}
		
		public static string _transferir_un_prod_para {
			get {
				return ResourceManager.GetString("_transferir_un_prod_para", resourceCulture);
			}
		}
		
		public static string _troca_por {
			get {
				return ResourceManager.GetString("_troca_por", resourceCulture);
			}
		}
		
		public static string _trocar_mp {
			get {
				return ResourceManager.GetString("_trocar_mp", resourceCulture);
			}
		}
		
		public static string _tudo {
			get {
				return ResourceManager.GetString("_tudo", resourceCulture);
			}
		}
		
		public static string _type {
			get {
				return ResourceManager.GetString("_type", resourceCulture);
			}
		}
		
		public static string _u_compra {
			get {
				return ResourceManager.GetString("_u_compra", resourceCulture);
			}
		}
		
		public static string _ultFF {
			get {
				return ResourceManager.GetString("_ultFF", resourceCulture);
			}
		}
		
		public static string _ultima_linha {
			get {
				return ResourceManager.GetString("_ultima_linha", resourceCulture);
			}
		}
		
		public static string _un {
			get {
				return ResourceManager.GetString("_un", resourceCulture);
			}
		}
		
		public static string _un_prod_small {
			get {
				return ResourceManager.GetString("_un_prod_small", resourceCulture);
			}
		}
		
		public static string _un_producao_activa {
			get {
				return ResourceManager.GetString("_un_producao_activa", resourceCulture);
			}
		}
		
		public static string _unidade {
			get {
				return ResourceManager.GetString("_unidade", resourceCulture);
			}
		}
		
		public static string _unidade_de_producao {
			get {
				return ResourceManager.GetString("_unidade_de_producao", resourceCulture);
			}
		}
		
		public static string _unidades {
			get {
				return ResourceManager.GetString("_unidades", resourceCulture);
			}
		}
		
		public static string _unidades_de_producao {
			get {
				return ResourceManager.GetString("_unidades_de_producao", resourceCulture);
			}
		}
		
		public static string _unidades_replecao_ues {
			get {
				return ResourceManager.GetString("_unidades_replecao_ues", resourceCulture);
			}
		}
		
		public static string _unifeed {
			get {
				return ResourceManager.GetString("_unifeed", resourceCulture);
			}
		}
		
		public static string _users_em_partilha {
			get {
				return ResourceManager.GetString("_users_em_partilha", resourceCulture);
			}
		}
		
		public static string _utilitarios {
			get {
				return ResourceManager.GetString("_utilitarios", resourceCulture);
			}
		}
		
		public static string _vai_abrir_a_sessao_de_formulacao {
			get {
				return ResourceManager.GetString("_vai_abrir_a_sessao_de_formulacao", resourceCulture);
			}
		}
		
		public static string _vai_ser_criado_um_ficheiro_de_acumulados_para_o_ano {
			get {
				return ResourceManager.GetString("_vai_ser_criado_um_ficheiro_de_acumulados_para_o_ano", resourceCulture);
			}
		}
		
		public static string _validade_date {
			get {
				return ResourceManager.GetString("_validade_date", resourceCulture);
			}
		}
		
		public static string _valor {
			get {
				return ResourceManager.GetString("_valor", resourceCulture);
			}
		}
		
		public static string _valoracao {
			get {
				return ResourceManager.GetString("_valoracao", resourceCulture);
			}
		}
		
		public static string _valores_acumulados {
			get {
				return ResourceManager.GetString("_valores_acumulados", resourceCulture);
			}
		}
		
		public static string _valores_totais {
			get {
				return ResourceManager.GetString("_valores_totais", resourceCulture);
			}
		}
		
		public static string _valorizada {
			get {
				return ResourceManager.GetString("_valorizada", resourceCulture);
			}
		}
		
		public static string _vao_ser_copiadas {
			get {
				return ResourceManager.GetString("_vao_ser_copiadas", resourceCulture);
			}
		}
		
		public static string _var_percent {
			get {
				return ResourceManager.GetString("_var_percent", resourceCulture);
			}
		}
		
		public static string _var_valor {
			get {
				return ResourceManager.GetString("_var_valor", resourceCulture);
			}
		}
		
		public static string _ver {
			get {
				return ResourceManager.GetString("_ver", resourceCulture);
			}
		}
		
		public static string _ver_mais {
			get {
				return ResourceManager.GetString("_ver_mais", resourceCulture);
			}
		}
		
		public static string _ver_menos {
			get {
				return ResourceManager.GetString("_ver_menos", resourceCulture);
			}
		}
		
		public static string _versao {
			get {
				return ResourceManager.GetString("_versao", resourceCulture);
			}
		}
		
		public static string _versao_posterior {
			get {
				return ResourceManager.GetString("_versao_posterior", resourceCulture);
			}
		}
		
		public static string _versao_posterior_existe {
			get {
				return ResourceManager.GetString("_versao_posterior_existe", resourceCulture);
			}
		}
		
		public static string _view_help {
			get {
				return ResourceManager.GetString("_view_help", resourceCulture);
			}
		}
		
		public static string _visualizacao {
			get {
				return ResourceManager.GetString("_visualizacao", resourceCulture);
			}
		}
		
		public static string _visualizar {
			get {
				return ResourceManager.GetString("_visualizar", resourceCulture);
			}
		}
		
		public static string _voltar {
			get {
				return ResourceManager.GetString("_voltar", resourceCulture);
			}
		}
	}
}

#pragma warning restore 1591
