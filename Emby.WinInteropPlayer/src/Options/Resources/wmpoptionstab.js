// Puts the player options' tab bar (wmpoptionstab.html) at the top of an options page.
export default async function (view) {
    const placeholder = view.querySelector('div.wmpoptionstab:empty');
    if (placeholder) {
        const response = await fetch(new URL('wmpoptionstab.html', import.meta.url));
        placeholder.outerHTML = await response.text();
    }
}
