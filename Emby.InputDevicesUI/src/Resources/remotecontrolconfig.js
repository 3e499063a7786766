// Marks the row of each remote control key while it is held down.
export default function (view) {
    function mark(e, pressed) {
        for (const row of view.querySelectorAll('tr[data-keys]')) {
            if (row.dataset.keys.split(' ').includes(e.key)) {
                row.classList.toggle('pressed', pressed);
            }
        }
    }

    const down = e => mark(e, true);
    const up = e => mark(e, false);

    view.addEventListener('viewshow', () => {
        document.addEventListener('keydown', down);
        document.addEventListener('keyup', up);
    });
    view.addEventListener('viewhide', () => {
        document.removeEventListener('keydown', down);
        document.removeEventListener('keyup', up);
    });
}
