// Shows the video player's options form, which the app's script object WmpOptionsHost gives (GetVideoOptions),
// and saves it through PostCommandVideo, which answers with the form as saved.
import showTabs from './wmpoptionstab.js';

export default function (view) {
    const host = globalThis.WmpOptionsHost;
    const form = view.querySelector('.wmpvideooptions-form');
    const editors = view.querySelector('.wmpvideooptions-editors');
    let container;

    const parse = value => typeof value === 'string' ? JSON.parse(value) : value;

    // An editor is shown unless a visibility condition of its own is not met.
    function isVisible(data, id) {
        return container.EditorRoot.PropertyConditions.every(c => c.AffectedPropertyId !== id || c.ConditionType !== 'Visible'
            || (c.SimpleCondition === 'IsTrue' ? !!data[c.TargetPropertyId]
                : c.SimpleCondition === 'IsFalse' ? !data[c.TargetPropertyId] : c.SimpleCondition !== 'Never'));
    }

    function editor(e, value) {
        const label = `<label for="wmp-${e.Id}">${e.DisplayName}</label>`;
        const description = e.Description ? `<div class="fieldDescription">${e.Description}</div>` : '';
        switch (e.EditorType) {
            case 'CaptionItem':
                return `<h3>${value.Caption}</h3>`;
            case 'StatusItem':
                return `<p class="fieldDescription">${value.Caption} ${value.StatusText}</p>`;
            case 'Boolean':
                return `<div class="checkboxContainer"><input type="checkbox" id="wmp-${e.Id}" name="${e.Id}"${value ? ' checked' : ''}>${label}${description}</div>`;
            case 'SelectSingle':
                return `<div class="selectContainer">${label}<select id="wmp-${e.Id}" name="${e.Id}">`
                    + e.SelectOptions.map(o => `<option value="${o.Value}"${o.Value === String(value) ? ' selected' : ''}>${o.Name}</option>`).join('')
                    + `</select>${description}</div>`;
            case 'Numeric':
            case 'Text':
                return `<div class="inputContainer">${label}<input type="${e.EditorType === 'Numeric' ? 'number' : 'text'}" id="wmp-${e.Id}" name="${e.Id}" value="${value ?? ''}">${description}</div>`;
            default:
                return '';
        }
    }

    function render() {
        const data = container.Object;
        editors.innerHTML = container.EditorRoot.EditorItems.filter(e => isVisible(data, e.Id)).map(e => editor(e, data[e.Id])).join('');
    }

    function read() {
        for (const input of form.querySelectorAll('[name]')) {
            container.Object[input.name] = input.type === 'checkbox' ? input.checked : input.type === 'number' ? Number(input.value) : input.value;
        }
    }

    form.addEventListener('change', () => {
        read();
        render();
    });

    form.addEventListener('submit', async e => {
        e.preventDefault();
        read();
        const command = { CommandId: 'PageSave', ItemId: '', ClientLocale: navigator.language, Data: JSON.stringify(container.Object) };
        container = parse(await host.PostCommandVideo(JSON.stringify(command)));
        render();
    });

    view.addEventListener('viewshow', async () => {
        await showTabs(view);
        container = parse(await host.GetVideoOptions());
        render();
    });
}
