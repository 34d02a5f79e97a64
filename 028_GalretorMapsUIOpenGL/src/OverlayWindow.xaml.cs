using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Linq;
using System.Windows;
using Galretor.Maps.UI.OpenGL.Markers;

namespace Galretor.Maps.UI.OpenGL
{
    /// <summary>
    /// Logica di interazione per OverlayWindow.xaml
    /// </summary>
    public partial class OverlayWindow : Window
    {
        public List<UserControl> DeactivatedControls { get => deactivatedControls; set => deactivatedControls = value; }
        public List<UserControl> LocatableControl { get => locatableControls; set => locatableControls = value; }
        public OverlayWindow()
        {
            this.InitializeComponent();
            LocatableControl = new List<UserControl>();
            this.SizeChanged += OverlayWindow_SizeChanged;

            this.DeactivatedControls = new List<UserControl>();
        }

        void OverlayWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateControllPOsitions();
        }

        /// <summary>
        /// Deve essere invocato per riaggiostare la posizione dei controlli in funzione alla grandezza della finestra
        /// </summary>
        public void UpdateControllPOsitions()
        {
            // The slopes are rebuilt from the new ActualWidth and ActualHeight before any position
            // is recomputed, so markers placed afterwards use the resized window.
            updateScreenCoordinates();
            // Until the window has a size, panels keep -1 and are first placed on the first resize.
            if (ActualWidth == 0 || ActualHeight == 0)
                return;
            foreach (FrameworkElement element in Maincanvas.Children)
            {
                if (element is IHaveCanvasPosition)
                {
                    IHaveCanvasPosition poscan = (IHaveCanvasPosition)element;
                    double x = 0;
                    double y = 0;
                    //se la LEFT È IMPOSTATA A -1 VUOL DIRE CHE NON SONO MAI SPOSTATO E PRENDO QUINDI LA VARIABILE INIZIALE
                    //VALORI DI LEFT E TOP SONO I VALORI DEL LEFT E DEL TOP E INVOCHIMO LE FUNZINI TRUNCATE PER METTERLI ENTRO LIMITE
                    if (Canvas.GetLeft(element) == -1)
                    {
                        x = poscan.InitialcanvasPositionX / 100 * ActualWidth;
                        y = poscan.InitialcanvasPositionY / 100 * ActualHeight;
                        x = truncatePositionX(x, ((Control)poscan).ActualWidth, 5);
                        y = truncatePositionY(y, ((Control)poscan).ActualHeight, 5);
                    }
                    else
                    {
                        // An already placed panel keeps its relative spot: a left of 100 in a 400
                        // wide canvas becomes 200 once the window is 800 wide, so CanvasWidth and
                        // CanvasHeight must hold the size the position was taken at.
                        x = Canvas.GetLeft(element) * ActualWidth / poscan.CanvasWidth;
                        y = Canvas.GetTop(element) * ActualHeight / poscan.CanvasHeight;
                    }

                    Canvas.SetLeft(element, x);
                    Canvas.SetTop(element, y);
                    // The current size is stored after moving so that the next resize scales from
                    // this one.
                    poscan.CanvasWidth = ActualWidth;
                    poscan.CanvasHeight = ActualHeight;
                }
            }
        }

        public void Hide(bool hide)
        {
            if (hide)
                Maincanvas.Visibility = Visibility.Hidden;
            else
                Maincanvas.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Aggiunge il controllo passato sotto la sua posizione, non cambiadone neanche la sua posizione.
        /// Se un controllo implementa IHvaveCanvasPosition allora la sua posizione sará aggionrnata con il canvas
        /// </summary>
        /// <param name="control">Il controllo da posizionare ed aggiungere</param>
        public void ShowControl(UserControl control)
        {
            // A control already on the canvas is left untouched, so its handlers are not attached
            // twice.
            if (!Maincanvas.Children.Contains(control))  
            {
                Maincanvas.Children.Add(control);
                //Se implemente RemoveFromCanvas ascolta per la sua rimozione  
                if (control is IRemoveFromCanvas)
                    ((IRemoveFromCanvas)control).RemoveMe += ControlSelfRemove;
                if (control is IHaveCanvasPosition)
                {
                    //lo piazza nel canavs al primo mobilo nella posizione CanvasHeight e Canvaswidth
                    IHaveCanvasPosition poscan = (IHaveCanvasPosition)control;
                    poscan.CanvasWidth = ActualWidth;
                    poscan.CanvasHeight = ActualHeight;
                    //ascolta la sua sizechange per il reposizionamento in caso di resize (vedi funzione UpdateControllPOsitions della class overlawwindow)
                    control.SizeChanged += control_SizeChanged;
                    // This label is anchored to the bottom left with Bottom rather than Top, so it
                    // never enters the -1 first placement path.
                    if (control is Markers.ProjectInformationLabel)
                    {
                        Canvas.SetLeft(control, 5);
                        Canvas.SetBottom(control, 20);
                    }
                    else
                    {
                        //la posizione con -1 indentifica il primo caricamento ed in questa classe verra impostata
                        //(vedi codice funzione UpdateControllPOsitions)
                        Canvas.SetLeft(control, -1);
                        Canvas.SetTop(control, -1);
                    }
                }
                else
                {
                    // Controls without a canvas position go to the bottom right corner with a 5
                    // pixel gap; this uses Width and Height, which are NaN if the control has no
                    // explicit size.
                    Canvas.SetLeft(control, this.ActualWidth - control.Width - 5);
                    Canvas.SetTop(control, this.ActualHeight - control.Height - 5);
                }
            }
            
        }
        /// <summary>
        /// A panel that changes size is clamped again so it stays within 5 pixels of the window
        /// edges.
        /// </summary>
        void control_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //se controllo ridimensinato implementa IHaveCanvasPosition allora ne vado.
            if (sender is IHaveCanvasPosition)
            {
                Control ctrl = (Control)sender;
                // A panel still at -1 waits for UpdateControllPOsitions to apply its first placement.
                if (Canvas.GetLeft(ctrl) == -1)
                    return;
                //truncate positions mi resturtuisce le posizioni entro i limiti della finestra
                double left = truncatePositionX(Canvas.GetLeft(ctrl), ctrl.ActualWidth, 5);
                double top = truncatePositionY(Canvas.GetTop(ctrl), ctrl.ActualHeight, 5);
                Canvas.SetLeft(ctrl, left);
                Canvas.SetTop(ctrl, top);
            }
        }


        /// <summary>
        /// The value is kept between padding and the window width minus the control width minus
        /// padding; if the control is wider than that room, the upper bound wins and the result can
        /// fall below padding.
        /// </summary>
        private double truncatePositionX(double value, double width ,double padding)
        {
            if (value < padding)
                return padding;
            else
            {
                if (ActualWidth - width -padding < value)
                    return ActualWidth - width - padding;
                else
                    return value;
            }
        }
        private double truncatePositionY(double value,double heigth, double padding)
        {
            if (value < padding)
                return padding;
            else
            {
                if (ActualHeight - heigth - padding < value)
                    return ActualHeight - heigth - padding;
                else
                    return value;
            }
        }

        /// <summary>
        /// Invocato in caso il controllo implementi IRemoveFromCanvas e vuole rimuovere se stesso.
        /// </summary>
        /// <param name="ctrl">controllo da rimuovere</param>
        void ControlSelfRemove(UserControl ctrl)
        {
            if (Maincanvas.Children.Contains(ctrl))
                Maincanvas.Children.Remove(ctrl);
            // The handler is detached so the removed control no longer holds this window through
            // its RemoveMe event.
            if (ctrl is IRemoveFromCanvas)
                ((IRemoveFromCanvas)ctrl).RemoveMe -= ControlSelfRemove;
        }

        /// <summary>
        /// Inserisce un controllo che si posizionerá in funzione alla posizione x,y che deve essere
        /// per forza di tipo IHaveCanvasCoordinate in quanto aggiunto automaticamente alla collection LocatableControllCollection
        /// e riposizzionato in funzione call'mcscmanche ed il max scale.
        /// </summary>
        /// <param name="control">controllo da visualizzare</param>
        public void ShowLocatableControl(UserControl control)
        {
            //controlla che non aggiunga due volte il controllo
            if (!Maincanvas.Children.Contains(control))
            {
                //aggiunge il controllo alla collection di controlli
                LocatableControl.Add(control);
                //lo riposizionna
                reloacteControll(control);
                //lo aggiunge al canvas
                Maincanvas.Children.Add(control);
                if (control is IRemoveFromCanvas)
                    ((IRemoveFromCanvas)control).RemoveMe += ControlSelfRemove;
            }
        }
        /// <summary>
        /// Ricalcola tutte le posizioni dei controlli aggiunti tramite ShowLocatableControl
        /// </summary>
        public void RealocateControls()
        {
            foreach (UserControl control in LocatableControl)
                reloacteControll(control);
        }
        /// <summary>
        /// Ricalcola la posizione di un controllo posizionandolo rispetto la sua posiozione partcolare realX, realY e relativamente sulla base del converto della mappa
        /// </summary>
        /// <param name="control">controllo da Ricalcolare</param>
        private void reloacteControll(UserControl control)
        {
            //controlla che il controllo per essere riposizionato possieda le coordinate x e y
            if (control is IHaveCanvasCoordinate)
            {
                //calcola la posizione in pixel
                Point point = getScreenCoordinate(((IHaveCanvasCoordinate)control).RealX, ((IHaveCanvasCoordinate)control).RealY);
                //la aggiorna col nuovo valore + il suo stesso centro
                point.X -= control.Width / 2;
                // The marker is shifted by half its width and its full height so its bottom centre
                // sits on the map point.
                point.Y -= control.Height;
                //controlla che il poin ssia entro i limiti della finestra
                if (point.X > ActualWidth || point.X < 0 || point.Y > ActualHeight || point.Y < 0)
                {
                    if (control.Visibility == Visibility.Visible)
                        offScreenControls.Add(control);
                    control.Visibility = Visibility.Hidden;
                }
                else if (offScreenControls.Remove(control))
                    control.Visibility = Visibility.Visible;
                //imposta la posizione
                Canvas.SetLeft(control, point.X);
                Canvas.SetTop(control, point.Y);
            }
        }
        /// <summary>
        /// mostra od oscuara tutti i controlli aggiungi tramite show locatable controll
        /// </summary>
        public void ShowHideLocatableControls(bool show)
        {
            offScreenControls.Clear();
            if (show)
                LocatableControl.ForEach(x => x.Visibility = Visibility.Visible);
            else
                LocatableControl.ForEach(x => x.Visibility = Visibility.Hidden);
        }
        /// <summary>
        /// Rimuove un controllo precedentementa aggiunto
        /// </summary>
        /// <param name="control">controllo da rimuovere</param>
        public void RemoveControl(UserControl control)
        {
            // Only the canvas entry is dropped; a locatable control stays in LocatableControl and
            // keeps being repositioned.
            if (Maincanvas.Children.Contains(control))
                Maincanvas.Children.Remove(control);
        }

        /// <summary>
        /// Rimuove tutti i controlli dal canvas: i segnaposto il cui pulsante di cancellazione è sotto il mouse vengono scartati,
        /// gli altri vengono conservati in DeactivatedControls
        /// </summary>
        public void RemoveAllControls()
        {
            // The loop runs backwards because children are removed while it iterates.
            for (int i = Maincanvas.Children.Count - 1; i >= 0; i--)
            {
                if (Maincanvas.Children[i] is UserControl)
                {
                    UserControl ctrl = Maincanvas.Children[i] as UserControl;
                    // A pushpin whose delete button is under the mouse is taken as deleted and
                    // dropped for good; every other control is kept in DeactivatedControls.
                    if (ctrl is Markers.WPFPushPin && ((Markers.WPFPushPin)ctrl).DeleteBtn.IsMouseOver)
                    {
                        ((IRemoveFromCanvas)ctrl).RemoveMe -= ControlSelfRemove;
                        Maincanvas.Children.Remove(ctrl);
                    }
                    else
                    {
                        DeactivatedControls.Add(ctrl);
                        Maincanvas.Children.Remove(ctrl);
                    }
                }
            }
        }

       
        //initial screen coordinates dell'coordinate scam olla
        private double xMin, xMax, yMin, yMax;
        private double xSlope, ySlope, xB, yB;

        /// <summary>
        /// I valori di coordinate schermo iniziale possono essere impostati così dall'esterno e vengono usati per riposizionare
        /// i controlli in cima al modello 3d in funzione la cema afowrd e il max zoom factor partendo dalle coordinate stesse.
        /// </summary>
        public void SetScreenCoordinates(double xMin, double xMax, double yMax, double yMin)
        {
            this.xMin = xMin;
            this.xMax = xMax;
            this.yMin = yMin;
            this.yMax = yMax;
            updateScreenCoordinates();
        }
        //ricalcola screen coordinates rapporto all grandezza della fienstra
        private void updateScreenCoordinates()
        {
            // When xMax equals xMin, as before SetScreenCoordinates is first called, the division
            // gives an infinite or NaN slope and every marker position follows from it.
            xSlope = ActualWidth / (xMax - xMin);
            // The map is a linear fit from the box set in SetScreenCoordinates to the current
            // window size: with xMin 0, xMax 200 and ActualWidth 800, xSlope is 4 and xB is 0, so
            // realX 50 lands at pixel 200.
            xB = -xSlope * xMin;
            // Dividing by yMin - yMax makes the slope negative, so a larger realY goes up the
            // screen: yMax maps to pixel 0 and yMin to ActualHeight.
            ySlope = ActualHeight / (yMin - yMax);
            yB = -ySlope * yMax;
        }
        //returna la coordinata dello schermo in relazione alla screen coordinate iniziale
        private Point getScreenCoordinate(double realX, double realY)
        {
            return new Point(xSlope * realX + xB, ySlope * realY + yB);
        }

        private List<UserControl> deactivatedControls;
        private List<UserControl> locatableControls;
        private readonly HashSet<UserControl> offScreenControls = new HashSet<UserControl>();

        /// <summary>
        /// In base all id layer rimuove le label dei singoli punti in caso di rimozione del layer (settata invocamdo il metodo RemovePoint)
        /// </summary>
        /// <param name="layerID">id layer</param>
        public void RemoveLayer(int layerID)
        {
            // Every entry of LocatableControl is cast to IHaveCanvasCoordinate, so a locatable
            // control without it throws here.
            IList<UserControl> toBeRemoved = LocatableControl.Where(p => ((IHaveCanvasCoordinate)p).LayerID == layerID).ToList();
            foreach (UserControl ctrl in toBeRemoved)
            {
                if (Maincanvas.Children.Contains(ctrl))
                    Maincanvas.Children.Remove(ctrl);
                LocatableControl.Remove(ctrl);
                offScreenControls.Remove(ctrl);
            }
        }
    }
}
