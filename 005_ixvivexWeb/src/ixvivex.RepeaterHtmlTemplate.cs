/*
 * Renders a list of objects into HTML by filling "[name]" placeholders in a template. The
 * constructors load the template from a site path or an embedded resource and choose the layout.
 * Plain text is repeated as a single block. XML has headTemplate, itemTemplate, alternateTemplate
 * and footTemplate sections, one of which is chosen for each batch of items. Callers set
 * ItensPorLote and call Map for each placeholder, then call SetDataSource, which finds each mapped
 * property by reflection and stores the result. ToHtml then returns that result and refuses to run
 * when nothing was mapped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;

namespace _ixvivex.Web
{
	public class RepeaterHtmlTemplate
	{
        /// <summary>
        /// Section text keyed by (int)Template; an absent section is stored as null.
        /// </summary>
        private Hashtable conteudoTemplate = new Hashtable();
        /// <summary>
        /// Sections marked nocount="on", keyed like conteudoTemplate. Such a section is emitted as
        /// is, next to an item block, without consuming items or filling placeholders.
        /// </summary>
        private Hashtable noCount = new Hashtable();
		private string beginTag;
		private string endTag;
		private string conteudoHTML = "";
		private TipoLayout layout = TipoLayout.SIMPLES;

		private Hashtable mapeamento = new Hashtable();
		/// <summary>
		/// Maps a placeholder id to the word limit that getMaxWords applies.
		/// </summary>
		private Hashtable htMaxWords = new Hashtable();

		/// <summary>
		/// The number of items filled into one copy of the chosen section. SetDataSource needs at
		/// least 1, because it moves through the list only inside its per-item loop.
		/// </summary>
		private int itensPorLote = 1;
		private Template templateDefault = Template.DEFAULT;

		public enum Template { HEAD, ITEM, ALTERNATE, FOOT, DEFAULT };
		public enum Ambiente { WEB, WINDOWS };

		/// <summary>
		/// In WEB mode the path is mapped under the site root; otherwise it is a manifest resource
		/// name in the entry assembly. Text containing "&lt;Template&gt;" is parsed as XML, and any
		/// other text is kept whole as the DEFAULT template.
		/// </summary>
		public RepeaterHtmlTemplate(string sourceTemplate, Ambiente ambiente)
		{
			string templateRetorno = string.Empty;

			if (ambiente == Ambiente.WEB)
			{
				Page page = HttpContext.Current.Handler as Page;
				//Pasta Raiz do IIS caminho será Templates/arquivo.xml
				StreamReader sr = new StreamReader(page.Server.MapPath(sourceTemplate)); 
				templateRetorno = sr.ReadToEnd();
				sr.Close();
			}
			else
			{
				//Pasta do executável caminho será w1.Templates.arquivo.xml
				Assembly assembly = Assembly.GetEntryAssembly();

				using (Stream templateStream = assembly.GetManifestResourceStream(sourceTemplate))
				{            
					using (StreamReader templateReader = new StreamReader(templateStream))
					{                    
						templateRetorno = templateReader.ReadToEnd();
					}
				}
			}

			XmlDocument xml = new XmlDocument(); 
			if (templateRetorno.Contains("<Template>"))
			{
				// layout must be set before GetNode runs, because GetNode picks its lookup by
				// layout.
				layout = TipoLayout.CUSTOMIZADO;
				//<Template>
				xml.LoadXml(templateRetorno);

				// A missing headTemplate falls back to itemTemplate, and a missing
				// alternateTemplate falls back to the item text. footTemplate stays null when
				// absent.
				conteudoTemplate[(int)Template.HEAD] = GetNode(xml, "headTemplate") ?? GetNode(xml, "itemTemplate");
				conteudoTemplate[(int)Template.ITEM] = GetNode(xml, "itemTemplate");
				conteudoTemplate[(int)Template.ALTERNATE] = GetNode(xml, "alternateTemplate") ?? conteudoTemplate[(int)Template.ITEM];
				conteudoTemplate[(int)Template.FOOT] = GetNode(xml, "footTemplate");
				
			}
			else
			{
				//<TemplatePadrao>
				conteudoTemplate[(int)Template.DEFAULT] = templateRetorno;
				
			}
		}

		public RepeaterHtmlTemplate(string sourceTemplate, string template)
		{
			Page page = HttpContext.Current.Handler as Page;
			StreamReader sr = new StreamReader(page.Server.MapPath(sourceTemplate)); 
			string templateRetorno = sr.ReadToEnd();
			sr.Close();

			// MULTIPLO makes GetNode search /TemplateMultiple/template by its name attribute. The
			// layout switches to CUSTOMIZADO only after loading, so that SetDataSource uses
			// sectioned rendering. If the file lacks <TemplateMultiple> or the name text, the
			// layout stays MULTIPLO and SetDataSource produces "".
			layout = TipoLayout.MULTIPLO;

			if (templateRetorno.Contains("<TemplateMultiple>") && templateRetorno.Contains(template))
			{
				try
				{
					XmlDocument xml = new XmlDocument();
					xml.LoadXml(templateRetorno);

					conteudoTemplate[(int)Template.HEAD] = GetNode(xml, template, "headTemplate");
					conteudoTemplate[(int)Template.ITEM] = GetNode(xml, template, "itemTemplate");
					conteudoTemplate[(int)Template.ALTERNATE] = GetNode(xml, template, "alternateTemplate") ?? conteudoTemplate[(int)Template.ITEM];
					conteudoTemplate[(int)Template.FOOT] = GetNode(xml, template, "footTemplate");

					layout = TipoLayout.CUSTOMIZADO;
				}
				catch (Exception ex)
				{
					throw new InvalidCastException("Ocorreu um erro ao processar o template.", ex);
				}
			}
		}

		public string BeginTag 
		{
			get { return beginTag; }
			set { beginTag = value; }
		}

		public string EndTag 
		{
			get { return endTag; }
			set { endTag = value; }
		}
	
		public int ItensPorLote 
		{
			get { return itensPorLote; }
			set { itensPorLote = value; }
		}

		/// <summary>
		/// Utilizado em modo de compatibilidade.
		/// </summary>
		public Template TemplateDefault 
		{
			get { return templateDefault; }
			set { templateDefault = value; }
		}

		private Template GetTemplate(string name)
		{
			switch (name)
			{
				case "headTemplate":
					return Template.HEAD;

				case "itemTemplate":
					return Template.ITEM;

				case "alternateTemplate":
					return Template.ALTERNATE;

				case "footTemplate":
					return Template.FOOT;

				default:
					return Template.DEFAULT;
			}
		}

		private string GetNode(XmlDocument xml, string node)
		{
			return GetNode(xml, "", node);
		}

		/// <summary>
		/// Returns the section's inner XML with the CDATA markers removed, so wrapped HTML comes
		/// back as raw text. Returns null when the template or section is absent. As a side effect,
		/// a nocount="on" attribute records the section in noCount.
		/// </summary>
		private string GetNode(XmlDocument xml, string template, string node)
		{
			if (layout == TipoLayout.MULTIPLO)
			{ 
				if (xml.SelectNodes("/TemplateMultiple/template[@name='" + template + "']").Count > 0)
				{
					if (xml.SelectNodes("/TemplateMultiple/template[@name='" + template + "']/" + node + "[@nocount='on']").Count > 0)
					{
						noCount[(int)GetTemplate(node)] = node;
					}
					if (xml.SelectNodes("/TemplateMultiple/template[@name='" + template + "']")[0][node] == null)
					{
						return null;
					}
					return xml.SelectNodes("/TemplateMultiple/template[@name='" + template + "']")[0][node].InnerXml.Replace("<![CDATA[", "").Replace("]]>", "");
				}
			}
			else if (layout == TipoLayout.CUSTOMIZADO)
			{
				if (xml["Template"][node] != null)
				{
					if (xml["Template"][node].HasAttributes)
					{
						if ((xml["Template"][node].Attributes["nocount"] != null) && (xml["Template"][node].Attributes["nocount"].Value == "on"))
						{
							noCount[(int)GetTemplate(node)] = node;
						}
					}
					return xml["Template"][node].InnerXml.Replace("<![CDATA[", "").Replace("]]>", "");
				}
			}
			return null;
		}

		private enum TipoLayout { SIMPLES, CUSTOMIZADO, MULTIPLO }

		/// <summary>
		/// dataSource must be a List&lt;T&gt;, or the cast throws. An empty list yields "", and
		/// each call replaces the stored HTML.
		/// </summary>
		public void SetDataSource<T>(object dataSource)
		{
			List<T> objLista = (List<T>)dataSource;
			System.Reflection.PropertyInfo[] objInfoLista = objLista.GetType().GetProperties();
			StringBuilder sbConteudo = new StringBuilder();

			if (layout == TipoLayout.SIMPLES)
			{
				int i = 0;
				while (i < objLista.Count)
				{
					string strConteudo = conteudoTemplate[(int)Template.DEFAULT].ToString();

					// With ItensPorLote 2 and a template "[n] [n]", items A and B fill one copy:
					// the first item turns it into "A [n]" and the second into "A B". If the list
					// ends partway through a batch, the unfilled placeholders stay in the output.
					for (int j = 0; j < itensPorLote; j++)
					{

						foreach (object key in mapeamento.Keys)
						{
							T iLinha = objLista[i];
							PropertyInfo[] objInfo = iLinha.GetType().GetProperties();

							for (int k = 0; k < objInfo.Length; k++)
							{
								//O mapeamento é dado comparando com o nome da coluna de nosso 
								if (objInfo[k].Name == mapeamento[key].ToString())
								{
									if (htMaxWords.ContainsKey(key))
									{
										int maxWords = Convert.ToInt32(htMaxWords[key].ToString());

										if (itensPorLote > 1)
										{
											strConteudo = replaceNaPosicao(strConteudo, "[" + key.ToString() + "]", getMaxWords(objInfo[k].GetValue(objLista[i], null), maxWords), 1);
										}
										else
										{
											// With one item per batch, every occurrence of the
											// placeholder gets the same value.
											strConteudo = strConteudo.Replace("[" + key.ToString() + "]", getMaxWords(objInfo[k].GetValue(objLista[i], null), maxWords));
										}
									}
									else
									{
										if (itensPorLote > 1)
										{
											strConteudo = replaceNaPosicao(strConteudo, "[" + key.ToString() + "]", (objInfo[k].GetValue(objLista[i], null) != null ? objInfo[k].GetValue(objLista[i], null).ToString() : ""), 1);
										}
										else
										{
											strConteudo = strConteudo.Replace("[" + key.ToString() + "]", (objInfo[k].GetValue(objLista[i], null) != null ? objInfo[k].GetValue(objLista[i], null).ToString() : ""));

										}
									}
								}
							}
						}

						i++;

						if (i > objLista.Count - 1)
						{
							break;
						}
					}

					sbConteudo.Append(strConteudo);
				}
			}
			else
			{
				if (layout == TipoLayout.CUSTOMIZADO)
				{
					try
					{
						bool useAlternate = true;
						int i = 0;
						while (i < objLista.Count)
						{
							string strConteudo = "";
							bool repeat = false;
							//Define o template a ser usado
							if (objLista.Count >= 3)
							{
								if (i == 0)
								{
									// A nocount head is emitted unfilled, and the batch itself
									// then uses the item section.
									if (noCount[(int)Template.HEAD] != null)
									{
										strConteudo = conteudoTemplate[(int)Template.HEAD].ToString();
										sbConteudo.Append(strConteudo);
										strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
									}
									else
									{
										if (conteudoTemplate[(int)Template.HEAD] != null)
										{
											strConteudo = conteudoTemplate[(int)Template.HEAD].ToString();
										}
										else
										{
											strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
										}
									}
								}

								else if ((objLista.Count - i - 1) < itensPorLote)
								{
									// With a nocount foot, the batch uses the item section, and
									// repeat makes the unfilled foot follow it.
									if (noCount[(int)Template.FOOT] != null)
									{
										repeat = true;
										strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
									}
									else
									{
										if (conteudoTemplate[(int)Template.FOOT] != null)
										{
											strConteudo = conteudoTemplate[(int)Template.FOOT].ToString();
										}
										else
										{
											strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
										}
									}
								}
								else if (!useAlternate)
								{
									strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
								}
								else if (useAlternate)
								{
									if (noCount[(int)Template.ALTERNATE] != null)
									{
										strConteudo = conteudoTemplate[(int)Template.ALTERNATE].ToString();
										sbConteudo.Append(strConteudo);
										strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
									}
									else
									{
										if (conteudoTemplate[(int)Template.ALTERNATE] != null)
										{
											strConteudo = conteudoTemplate[(int)Template.ALTERNATE].ToString();
										}
										else
										{
											strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
										}
									}
								}
							}
							else
							{
								// For one or two items, the batch at index 0 is the head and the
								// batch at index 1 is the foot. With two items and ItensPorLote 2,
								// the head batch takes both items and no foot is written.
								if (i == 0)
								{
									if (noCount[(int)Template.HEAD] != null)
									{
										strConteudo = conteudoTemplate[(int)Template.HEAD].ToString();
										sbConteudo.Append(strConteudo);
										strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
									}
									else
									{
										if (conteudoTemplate[(int)Template.HEAD] != null)
										{
											strConteudo = conteudoTemplate[(int)Template.HEAD].ToString();
										}
										else
										{
											strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
										}
									}
								}
								else if (i == 1)
								{
									if (noCount[(int)Template.FOOT] != null)
									{
										repeat = true;
										strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
									}
									else
									{
										if (conteudoTemplate[(int)Template.FOOT] != null)
										{
											strConteudo = conteudoTemplate[(int)Template.FOOT].ToString();
										}
										else
										{
											strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
										}
									}
								}
								else if (!useAlternate)
								{
									strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
								}
								else if (useAlternate)
								{
									if (noCount[(int)Template.ALTERNATE] != null)
									{
										strConteudo = conteudoTemplate[(int)Template.ALTERNATE].ToString();
										sbConteudo.Append(strConteudo);
										strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
									}
									else
									{
										if (conteudoTemplate[(int)Template.ALTERNATE] != null)
										{
											strConteudo = conteudoTemplate[(int)Template.ALTERNATE].ToString();
										}
										else
										{
											strConteudo = conteudoTemplate[(int)Template.ITEM].ToString();
										}
									}
								}
							}
							for (int j = 0; j < itensPorLote; j++)
							{

								foreach (object key in mapeamento.Keys)
								{
									PropertyInfo[] objInfo = objLista[i].GetType().GetProperties();

									for (int k = 0; k < objInfo.Length; k++)
									{
										//O mapeamento é dado comparando com o nome da coluna de nosso 
										if (objInfo[k].Name == mapeamento[key].ToString())
										{
											if (htMaxWords.ContainsKey(key))
											{
												int maxWords = Convert.ToInt32(htMaxWords[key].ToString());
												if (itensPorLote == 1)
												{

													strConteudo = strConteudo.Replace("[" + key.ToString() + "]", getMaxWords(objInfo[k].GetValue(objLista[i], null), maxWords));
												}
												else
												{
													strConteudo = replaceNaPosicao(strConteudo, "[" + key.ToString() + "]", getMaxWords(objInfo[k].GetValue(objLista[i], null), maxWords), 1);
												}
											}
											else
											{
												if (itensPorLote == 1)
												{
													strConteudo = strConteudo.Replace("[" + key.ToString() + "]", (objInfo[k].GetValue(objLista[i], null) != null ? objInfo[k].GetValue(objLista[i], null).ToString() : ""));
												}
												else
												{
													strConteudo = replaceNaPosicao(strConteudo, "[" + key.ToString() + "]", (objInfo[k].GetValue(objLista[i], null) != null ? objInfo[k].GetValue(objLista[i], null).ToString() : ""), 1);
												}
											}
										}
									}
								}

								i++;

								if (i > objLista.Count - 1)
								{
									break;
								}
							}
							// Flips after every batch, the head included, but only when an
							// alternate section exists. For example, 5 items, ItensPorLote 1 and
							// an alternate give head, item, alternate, item, foot.
							if (conteudoTemplate[(int)Template.ALTERNATE] != null)
							{
								useAlternate = !useAlternate;
							}
							sbConteudo.Append(strConteudo);
							if (repeat)
							{
								strConteudo = conteudoTemplate[(int)Template.FOOT].ToString();
								sbConteudo.Append(strConteudo);
							}
						}
					}
					catch (Exception)
					{
						throw;
					} 
				}
			}

            sbConteudo.Capacity = sbConteudo.Length;
            conteudoHTML = sbConteudo.ToString();
		}

		/// <summary>
		/// Replaces only the posicao-th occurrence (counting from 1) of antiga. Brackets become ¬
		/// and § first so that the Regex.Split pattern holds no character class, and they are
		/// restored afterwards. For example, "[a]-[a]" with nova "X" and posicao 1 splits into "",
		/// "-", "" and rebuilds as "X-[a]".
		/// </summary>
		private string replaceNaPosicao(string texto, string antiga, string nova, int posicao)
		{
			texto = texto.Replace(antiga, antiga.Replace("[", "¬").Replace("]", "§"));

			string[] vTexto = System.Text.RegularExpressions.Regex.Split(texto, antiga.Replace("[", "¬").Replace("]", "§"));

			StringBuilder sbTexto = new StringBuilder();
			
			for (int i = 0, c = vTexto.Length; i < c; i++)
			{
				if (i == 0)
				{
					sbTexto.Append(vTexto[i]);
				}
				else if (i == posicao)
				{
					sbTexto.Append(nova + vTexto[i]);
				}
				else
				{
					sbTexto.Append(antiga + vTexto[i]);
				}
			}
			sbTexto = sbTexto.Replace("¬", "[").Replace("§", "]");

			return sbTexto.ToString();
		}

		/// <summary>
		/// Strips tags, splits on single spaces and keeps the first maxWords pieces, each followed
		/// by a space, then always appends "...". For example, "&lt;b&gt;um dois&lt;/b&gt; tres"
		/// with 2 gives "um dois ...". A limit of 0 or less keeps every word, repeated spaces count
		/// as empty words, and null gives "".
		/// </summary>
		private string getMaxWords(object value, int maxWords)
		{
			if (value != null)
			{
				string tmpValue = Regex.Replace(value.ToString(), "<.*?>", string.Empty);
				StringBuilder result = new StringBuilder();

				string[] listaPalavras = tmpValue.Split(' ');
				for (int i = 0; i < listaPalavras.Length; i++)
				{
					result.Append(listaPalavras[i] + " ");
					if ((i + 1) == maxWords)
						break;
				}
				result.Append("...");
                result.Capacity = result.Length;
				return result.ToString();
			}
			return "";
		}

		/// <summary>
		/// The placeholder in the template is "[idHtml]". Mapping the same id again replaces its
		/// property name.
		/// </summary>
		public void Map(string idHtml, string propriedadeClasse)
		{
			mapeamento[idHtml] = propriedadeClasse;
		}

		public void Map(string idHtml, string propriedadeClasse, int maxWords)
		{
			Map(idHtml, propriedadeClasse);
			// Hashtable.Add throws ArgumentException if this id already has a limit.
			htMaxWords.Add(idHtml, maxWords);
		}

		/// <summary>
		/// Retorna a String Final do codigo Html
		/// </summary>
		/// <returns></returns>
		public string ToHtml()
		{
			// Returns what the last SetDataSource stored, or "" if SetDataSource has not been
			// called.
			if (mapeamento.Keys.Count == 0)
			{
				throw new Exception("É necessário efetuar o mapeamento do template Html.");
			}

			// The end tag is added only when a begin tag is set.
			if (!String.IsNullOrEmpty(this.beginTag))
			{
				return beginTag + conteudoHTML + endTag;
			}

			return conteudoHTML;
		}
	}
}
