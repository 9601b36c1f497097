using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Drives the suite's forms in code: their fields and controls by name, the message loop until a condition holds,
/// and the message boxes an action opens.
/// </summary>
public static class Formularios
{
    public static T Campo<T>(object objeto, string nome)
    {
        return (T)objeto.GetType().GetField(nome, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
    }

    public static T Controle<T>(Control pai, string nome) where T : Control
    {
        return (T)pai.Controls.Find(nome, true)[0];
    }

    /// <summary>
    /// Runs the message loop until the condition holds, 15 seconds at most.
    /// </summary>
    public static void Esperar(Func<bool> condicao)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!condicao() && sw.ElapsedMilliseconds < 15000)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Application.DoEvents();
        Assert.True(condicao());
    }

    /// <summary>
    /// Runs the action and closes each message box it opens from a timer; returns their caption and text.
    /// </summary>
    public static string Mensagens(Action acao)
    {
        List<string> textos = new List<string>();
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        textos.Add(frm.Text);
                        textos.AddRange(frm.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(frm)));
                        frm.Close();
                    }
                }
            };
            timer.Start();
            acao();
            timer.Stop();
        }
        return string.Join("|", textos.Where(t => t != null));
    }
}
