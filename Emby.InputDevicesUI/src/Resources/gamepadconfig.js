// Marks the row of each game pad button while it is held down.
export default function (view) {
    let frame = 0;

    function poll() {
        const pressed = new Set();
        for (const pad of navigator.getGamepads ? navigator.getGamepads() : []) {
            if (pad) {
                pad.buttons.forEach((button, index) => { if (button.pressed) { pressed.add(String(index)); } });
            }
        }
        for (const row of view.querySelectorAll('tr[data-buttons]')) {
            row.classList.toggle('pressed', row.dataset.buttons.split(' ').some(b => pressed.has(b)));
        }
        frame = requestAnimationFrame(poll);
    }

    view.addEventListener('viewshow', () => { frame = requestAnimationFrame(poll); });
    view.addEventListener('viewhide', () => cancelAnimationFrame(frame));
}
